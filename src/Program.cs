/*
 * Starts the mailbox scanner as an out-of-process service, giving the runner two
 * container-building callbacks; the second receives the common container as a parameter.
 */
using Enterprise.Common.LiteContainer;
using Enterprise.Common.LiteContainer.EagerInitialization;
using Enterprise.Common.OutprocInfrastructure;
using Renvilia.Containers;
using Renvilia.Containers.Antivirus;
using BusinessRules.Scanning.OutprocInfrastructure;

namespace Renvilia.MailboxScanner
{
    public static class Program
    {
        public static void Main()
        {
            // Besides the callbacks, the runner gets the service name, a subfolder string and
            // null; the common-container lambda always passes false.
            RenviliaOutprocService.Run(
                new ContainerCreatorsHolder<RenviliaOutprocServiceContainer>(
                    (container, eagerObjectsInitializer) =>
                        RenviliaMailboxScannerContainer.CreateCommonOutprocContainer(container, eagerObjectsInitializer,
                            false),
                    CreateOutprocContainer), "MailboxScannerService", "x64\\", null);
        }

        static void CreateOutprocContainer(ILiteContainerContentManager container,
            IEagerObjectsInitializer eagerObjectsInitializer, RenviliaOutprocServiceContainer commonContainer)
        {
            // The new instance is discarded, so any effect comes from its constructor acting on
            // the given container and initializer.
            new RenviliaMailboxScannerContainer(container, eagerObjectsInitializer, commonContainer);
        }
    }
}
