/*
 * Exercises the SDK singleton: install and stage order, and stages called before launch. It also
 * checks that OnGameLaunch fills public fields of installed modules, that Install subscribes a
 * module's events, and the log lines Install writes. Installed modules stay for the process, so
 * each test installs its own module types.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;

namespace FenvoVan.Core.Tests
{
    // The SDK is one per process, so every test that uses SDK.Instance stays in this class and
    // runs one at a time.
    public class SdkTests
    {
        /// <summary>
        /// Every hook adds GetName() plus the stage to one static list, which EarlyStageModule
        /// shares. The expected strings show GetName gives the subclass name.
        /// </summary>
        public class StageModule : SDKModule, IAutoResolvable
        {
            public static readonly List<string> Calls = new List<string>();

            /// <summary>
            /// Order 2 against EarlyStageModule's 1 means that module runs first in every stage,
            /// although it is installed second.
            /// </summary>
            public override int InitializeOrder => 2;

            public override Task DoInitializeOnLaunch(List<Type> needInstallDependencies = null)
            {
                Calls.Add(GetName() + " launch");
                return Task.CompletedTask;
            }

            public override Task DoInitializeOnShowLoading(List<Type> needInstallDependencies = null)
            {
                Calls.Add(GetName() + " loading");
                return Task.CompletedTask;
            }

            public override Task DoInitializeOnGameAssetReady(List<Type> needInstallDependencies = null)
            {
                Calls.Add(GetName() + " assets");
                return Task.CompletedTask;
            }

            public override Task DoInitializeOnUserLoginFinish(List<Type> needInstallDependencies = null)
            {
                Calls.Add(GetName() + " login");
                return Task.CompletedTask;
            }
        }

        public class EarlyStageModule : StageModule
        {
            public override int InitializeOrder => 1;
        }

        public class ProvidedModule : SDKModule, IAutoResolvable
        {
        }

        /// <summary>
        /// Both public fields are filled during OnGameLaunch: one from an installed module by its
        /// class, one from a dependency by its interface.
        /// </summary>
        public class ConsumerModule : SDKModule, IAutoResolvable
        {
            public ProvidedModule providedModule;
            public IThirdPartyConfigProvider configProvider;
        }

        /// <summary>
        /// Never installed, so naming it in the list given to OnGameLaunch makes launch throw
        /// SDKException.
        /// </summary>
        public class MissingModule : SDKModule, IAutoResolvable
        {
        }

        public class SubscribingModule : SDKModule
        {
            public int received;

            /// <summary>
            /// Install calls this, and the test expects exactly one delivery for one dispatch.
            /// </summary>
            public override void SubscribeEvents()
            {
                SubscribeEvent<EventAccountLoginOtherDevice>(evt => received++);
            }
        }

        private class RecordingLogHelper : ILogHelper
        {
            public readonly List<(LogLevel, string)> Messages = new List<(LogLevel, string)>();

            public void Log(LogLevel level, object message)
            {
                // List<T> is not thread-safe, so each Add is done under a lock.
                lock (Messages) Messages.Add((level, message.ToString()));
            }
        }

        private class LoggedModule : SDKModule
        {
        }

        [Fact]
        public async Task StagesCallEachModuleHookOnceInInitializeOrder()
        {
            SDK.Install<StageModule>();
            SDK.Install<EarlyStageModule>();
            // The list is static, so it is cleared after installing and before the stages that the
            // assertion counts.
            StageModule.Calls.Clear();

            await SDK.Instance.OnGameLaunch();
            Assert.Same(Environment.Dev, SDK.Env);
            await SDK.Instance.OnShowLoading();
            // The stage is called twice, yet only one loading entry per module is expected, so
            // repeating a stage does not run the hooks again.
            await SDK.Instance.OnShowLoading();
            await SDK.Instance.OnGameAssetReady();
            await SDK.Instance.OnUserLoginFinish();

            Assert.Equal(new[] {
                "EarlyStageModule launch", "StageModule launch", "EarlyStageModule loading", "StageModule loading",
                "EarlyStageModule assets", "StageModule assets", "EarlyStageModule login", "StageModule login",
            }, StageModule.Calls);
        }

        [Fact]
        public async Task StagesBeforeGameLaunchThrow()
        {
            // A new SDK, not Instance, so no launch has happened on it yet.
            var sdk = new SDK();

            await Assert.ThrowsAsync<SDKException>(() => sdk.OnGameAssetReady());
            await Assert.ThrowsAsync<SDKException>(() => sdk.OnShowLoading());
        }

        [Fact]
        public async Task GameLaunchInjectsDependenciesByClassAndInterface()
        {
            var provider = new ThirdPartyConfigProvider();
            SDK.Instance.InstallDependency(provider);
            SDK.Install<ProvidedModule>();
            SDK.Install<ConsumerModule>();

            await SDK.Instance.OnGameLaunch(new List<Type> { typeof(ConsumerModule) });

            var consumer = SDK.Get<ConsumerModule>();
            Assert.Same(SDK.Get<ProvidedModule>(), consumer.providedModule);
            Assert.Same(provider, consumer.configProvider);
            // SDK<T>.Instance resolves a dependency by interface and by concrete class, returns
            // installed modules, and throws for a type nothing provides.
            Assert.Same(provider, SDK<IThirdPartyConfigProvider>.Instance);
            Assert.Same(provider, SDK<ThirdPartyConfigProvider>.Instance);
            Assert.Same(consumer, SDK<ConsumerModule>.Instance);
            Assert.Throws<SDKException>(() => SDK<IAccountStatus>.Instance);
            await Assert.ThrowsAsync<SDKException>(() => SDK.Instance.OnGameLaunch(new List<Type> { typeof(MissingModule) }));
        }

        [Fact]
        public void InstallSubscribesTheModulesEventsOnce()
        {
            SDK.Install<SubscribingModule>();

            EventBus.Dispatch(new EventAccountLoginOtherDevice());

            Assert.Equal(1, SDK.Get<SubscribingModule>().received);
        }

        [Fact]
        public void InstallLogsThroughTheHelperWithItsLevel()
        {
            var helper = new RecordingLogHelper();
            Log.SetLogHelper(helper);

            SDK.Install<LoggedModule>();
            SDK.Install<LoggedModule>();
            // Cleared so later tests do not log into this helper; Log drops messages while the
            // helper is null.
            Log.SetLogHelper(null);

            Assert.Contains((LogLevel.Debug, "Module [LoggedModule] installed!"), helper.Messages);
            // A second Install of the same module logs at Error level.
            Assert.Contains((LogLevel.Error, "LoggedModule already installed !!"), helper.Messages);
        }
    }
}
