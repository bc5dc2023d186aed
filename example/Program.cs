/*
 * Walks the library's public calls from start to end and prints what each returns. A log helper is
 * set first. A settings file is written where the storage reads it, then loaded through
 * ThirdPartyConfigProvider. Next a module is installed and the four launch stages run in their
 * required order. Ad-revenue events are sent both directly and through the main-thread queue, and
 * a tracking event follows. Last, the settings file is deleted and loaded again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using FenvoVan.Core;
using UnityEngine;

// Log drops every message while no helper is set, so this must come before Install, whose log
// lines the tests show.
Log.SetLogHelper(new ConsoleLogHelper());

// The file must exist before Load, which gives an empty map when it is absent. It holds only
// Facebook and Adjust, so Admob prints as not enabled, as StorageTests expects for a service with
// no entry.
File.WriteAllText(Path.Combine(Application.persistentDataPath, "ThirdPartyConfig.json"),
    "{ \"Facebook\": { \"appId\": \"1234\", \"clientToken\": \"token\" }, " +
    "\"Adjust\": { \"appToken\": \"adjust-app\", \"events\": [ { \"key\": \"purchase\", \"value\": \"ev01\" } ] } }");
var provider = new ThirdPartyConfigProvider(ThirdPartyConfigProvider.Load());
Console.WriteLine($"Facebook enabled: {provider.IsEnabled(ThirdParty.Facebook)}, appId: {provider.GetConfigInfo<FacebookConfigInfo>(ThirdParty.Facebook).appId}");
// GetValue looks the key up in the events array, so "purchase" prints ev01.
Console.WriteLine($"Adjust enabled: {provider.IsEnabled(ThirdParty.Adjust)}, purchase event: {provider.GetConfigInfo<AdjustConfigInfo>(ThirdParty.Adjust).GetValue("purchase")}");
Console.WriteLine($"Admob enabled: {provider.IsEnabled(ThirdParty.Admob)}");

SDK.Install<ExampleModule>();
// Each stage is awaited before the next; the tests show OnShowLoading and OnGameAssetReady throw
// SDKException if OnGameLaunch has not run.
await SDK.Instance.OnGameLaunch();
await SDK.Instance.OnShowLoading();
await SDK.Instance.OnGameAssetReady();
await SDK.Instance.OnUserLoginFinish();

EventBus.Subscribe<EventAdRevenue>(evt => Console.WriteLine($"Ad revenue received: {evt.revenue} {evt.currency}"));
EventBus.Dispatch(new EventAdRevenue(0.25, "USD", "US", "network", "unit", "placement", "banner"));
// As the tests show, this handler does not run on dispatch. It waits in the queue until Update
// below, so "0.5 EUR" prints after the "Queued" line.
EventBus.DispatchInMainThread(new EventAdRevenue(0.5, "EUR", "DE", "network", "unit", "placement", "banner"));
Console.WriteLine("Queued for the main thread; running Update");
SDKUtil.MainThreadTask.Update();

EventBus.Subscribe<EventCommonBiTracking>(evt => Console.WriteLine($"BI tracking message: {evt.message}"));
EventBus.Dispatch(new EventCommonBiTracking(new Google.Protobuf.WellKnownTypes.StringValue { Value = "level_start" }));

// After the file is removed, Load takes the no-file path and prints 0 entries.
ThirdPartyConfigProvider.Delete();
Console.WriteLine($"Settings after Delete: {ThirdPartyConfigProvider.Load().Count} entries");

/// <summary>
/// Prints the level in brackets before the text, for example "[Debug] Module [ExampleModule]
/// installed!".
/// </summary>
class ConsoleLogHelper : ILogHelper
{
    public void Log(LogLevel level, object message)
    {
        Console.WriteLine($"[{level}] {message}");
    }
}

class ExampleModule : SDKModule, IAutoResolvable
{
    public override Task DoInitializeOnLaunch(List<Type> needInstallDependencies = null)
    {
        Console.WriteLine("ExampleModule: game launch");
        return Task.CompletedTask;
    }

    public override Task DoInitializeOnShowLoading(List<Type> needInstallDependencies = null)
    {
        Console.WriteLine("ExampleModule: show loading");
        return Task.CompletedTask;
    }

    public override Task DoInitializeOnGameAssetReady(List<Type> needInstallDependencies = null)
    {
        Console.WriteLine("ExampleModule: game assets ready");
        return Task.CompletedTask;
    }

    public override Task DoInitializeOnUserLoginFinish(List<Type> needInstallDependencies = null)
    {
        Console.WriteLine("ExampleModule: user login finished");
        return Task.CompletedTask;
    }
}
