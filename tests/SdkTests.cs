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
        public class StageModule : SDKModule, IAutoResolvable
        {
            public readonly List<string> Calls = new List<string>();

            public override Task DoInitializeOnLaunch(List<Type> needInstallDependencies = null)
            {
                Calls.Add("launch");
                return Task.CompletedTask;
            }

            public override Task DoInitializeOnShowLoading(List<Type> needInstallDependencies = null)
            {
                Calls.Add("loading");
                return Task.CompletedTask;
            }

            public override Task DoInitializeOnGameAssetReady(List<Type> needInstallDependencies = null)
            {
                Calls.Add("assets");
                return Task.CompletedTask;
            }

            public override Task DoInitializeOnUserLoginFinish(List<Type> needInstallDependencies = null)
            {
                Calls.Add("login");
                return Task.CompletedTask;
            }
        }

        private class RecordingLogHelper : ILogHelper
        {
            public readonly List<(LogLevel, string)> Messages = new List<(LogLevel, string)>();

            public void Log(LogLevel level, object message)
            {
                lock (Messages) Messages.Add((level, message.ToString()));
            }
        }

        private class LoggedModule : SDKModule
        {
        }

        [Fact]
        public async Task StagesCallEachModuleHookOnce()
        {
            SDK.Install<StageModule>();

            await SDK.Instance.OnGameLaunch();
            await SDK.Instance.OnShowLoading();
            await SDK.Instance.OnShowLoading();
            await SDK.Instance.OnGameAssetReady();
            await SDK.Instance.OnUserLoginFinish();

            Assert.Equal(new[] { "launch", "loading", "assets", "login" }, SDK.Get<StageModule>().Calls);
        }

        [Fact]
        public async Task StagesBeforeGameLaunchThrow()
        {
            var sdk = new SDK();

            await Assert.ThrowsAsync<SDKException>(() => sdk.OnGameAssetReady());
            await Assert.ThrowsAsync<SDKException>(() => sdk.OnShowLoading());
        }

        [Fact]
        public void InstallLogsThroughTheHelperWithItsLevel()
        {
            var helper = new RecordingLogHelper();
            Log.SetLogHelper(helper);

            SDK.Install<LoggedModule>();
            SDK.Install<LoggedModule>();
            Log.SetLogHelper(null);

            Assert.Contains((LogLevel.Debug, "Module [LoggedModule] installed!"), helper.Messages);
            Assert.Contains((LogLevel.Error, "LoggedModule already installed !!"), helper.Messages);
        }
    }
}
