/*
 * Runs a console service around a small object container: Run builds one LiteContainer and passes
 * it as both the content manager and the eager initializer to the two delegates in a
 * ContainerCreatorsHolder. The common-container delegate runs first, and its result is handed to
 * the second delegate. Run then prints the container's contents and waits until standard input
 * ends. The scanner classes register themselves by adding to that container.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common.LiteContainer;
using Enterprise.Common.LiteContainer.EagerInitialization;
using Enterprise.Common.OutprocInfrastructure;

namespace Enterprise.Common.LiteContainer
{
    public interface ILiteContainerContentManager
    {
        void Add(object component);
    }

    /// <summary>
    /// List&lt;object&gt;.Add implements ILiteContainerContentManager.Add directly, so components
    /// keep the order they were added in.
    /// </summary>
    public class LiteContainer : List<object>, ILiteContainerContentManager, IEagerObjectsInitializer
    {
    }
}

namespace Enterprise.Common.LiteContainer.EagerInitialization
{
    public interface IEagerObjectsInitializer
    {
    }
}

namespace Enterprise.Common.OutprocInfrastructure
{
    public record ContainerCreatorsHolder<T>(
        Func<ILiteContainerContentManager, IEagerObjectsInitializer, T> CreateCommonContainer,
        Action<ILiteContainerContentManager, IEagerObjectsInitializer, T> CreateContainer);
}

namespace BusinessRules.Scanning.OutprocInfrastructure
{
    public static class RenviliaOutprocService
    {
        public static void Run<T>(ContainerCreatorsHolder<T> creators, string serviceName, string folder,
            string argument)
        {
            var container = new LiteContainer();
            // The inner call is evaluated first, so the common container always enters the list
            // ahead of whatever CreateContainer adds.
            creators.CreateContainer(container, container, creators.CreateCommonContainer(container, container));
            // string.Join uses each element's ToString, which here prints type names.
            Console.WriteLine($"{serviceName} started from {folder} with {string.Join(", ", container)}");
            // Blocks until ReadLine returns null, meaning standard input has been closed.
            while (Console.ReadLine() != null) { }
            Console.WriteLine($"{serviceName} stopped");
        }
    }
}

namespace Renvilia.Containers
{
    public class RenviliaOutprocServiceContainer
    {
    }
}

namespace Renvilia.Containers.Antivirus
{
    public class RenviliaMailboxScannerContainer
    {
        public RenviliaMailboxScannerContainer(ILiteContainerContentManager container,
            IEagerObjectsInitializer eagerObjectsInitializer, RenviliaOutprocServiceContainer commonContainer)
        {
            container.Add(this);
        }

        public static RenviliaOutprocServiceContainer CreateCommonOutprocContainer(
            ILiteContainerContentManager container, IEagerObjectsInitializer eagerObjectsInitializer, bool flag)
        {
            var commonContainer = new RenviliaOutprocServiceContainer();
            container.Add(commonContainer);
            return commonContainer;
        }
    }
}
