// Stand-in for System.Deployment.Application.ApplicationDeployment (ClickOnce deployment, a host that is
// not rebuilt here; Mono's System.Deployment.dll is empty). This program is never installed through
// ClickOnce, so CurrentDeployment throws, as the real one does then; Startscreen's catch is written for it.
namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("The program was not installed through ClickOnce."); }
        }

        public Version CurrentVersion { get; private set; }
    }
}
