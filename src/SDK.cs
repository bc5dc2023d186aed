using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using UnityEngine;

namespace FenvoVan.Core
{
    public partial class SDK : Singleton<SDK>
    {
        private Dictionary<Type, SDKModule> _modules;
        public static Environment Env;

        private Dictionary<Type, IAutoResolvable> _dependencyProvider;

        #if ENABLE_LOG
        public static int MainThreadId;
        #endif
        
        
        private List<InitializeStep> _finishedInitializeSteps;
        
        public SDK()
        {
            _modules = new Dictionary<Type, SDKModule>();
            _dependencyProvider = new Dictionary<Type, IAutoResolvable>();
        }

        #region API

        private void InstallDependencyProvider()
        {
            foreach (var module in _modules.Values) {
                if (module is IAutoResolvable instance) InstallDependency(instance);
            }
        }

        private void UpdateEnvironment()
        {
            if(Application.isFocused) Env = Environment.Dev;
            else Env = Environment.Release;
        }
        
        /// <summary>
        /// 游戏客户端启动
        /// </summary>
        /// <param name="needInstallDependencies">需要注入依赖的类型</param>
        public async Task OnGameLaunch(List<Type> needInstallDependencies = null)
        {
            #if ENABLE_LOG
            MainThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            #endif

            UpdateEnvironment();
            _finishedInitializeSteps = new List<InitializeStep>();
            foreach (var module in OrderedModules) {
                await module.DoInitializeOnLaunch(needInstallDependencies);
            }
            OnInitializeStepFinish(InitializeStep.GameLaunch);
            
            InstallDependencyProvider();
            if (needInstallDependencies != null && needInstallDependencies.Count > 0) {
                foreach (var type in needInstallDependencies) {
                    foreach (var dependency in GetParentTypes(type)) {
                        if(!_dependencyProvider.ContainsKey(dependency)) throw new SDKException($"Dependency uninstall: [{type.Name}] -> [{dependency.Name}]");
                        var instance = _dependencyProvider[dependency];

                        var interfaceType = typeof(IAutoResolvable);
            
                        // 支持字段注入
                        var fieldList = instance.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                        foreach (var field in fieldList)
                        {
                            if(field.IsInitOnly) continue;
                            if (!interfaceType.IsAssignableFrom(field.FieldType)) continue;
                            if(!_dependencyProvider.ContainsKey(field.FieldType)) continue;
                            field.SetValue(instance, _dependencyProvider[field.FieldType]);
                        }
                    }
                }
            }
            await UniTask.Yield();
            await UniTask.Yield();
        }
        
        /// <summary>
        /// 资源下载完成
        /// </summary>
        /// <param name="needInstallDependencies">需要注入依赖的类型</param>
        public async Task OnShowLoading(List<Type> needInstallDependencies = null)
        {
            if (_finishedInitializeSteps == null)
                throw new SDKException("InitializeStep Not Match, Missing OnGameLaunch Call !");
            
            foreach (var module in OrderedModules) {
                if(!_finishedInitializeSteps.Contains(InitializeStep.ShowLoading))
                    await module.DoInitializeOnShowLoading(needInstallDependencies);
            }
            OnInitializeStepFinish(InitializeStep.ShowLoading);
            
            await UniTask.Yield();
            await UniTask.Yield();
        }

        /// <summary>
        /// 资源下载完成
        /// </summary>
        /// <param name="needInstallDependencies">需要注入依赖的类型</param>
        public async Task OnGameAssetReady(List<Type> needInstallDependencies = null)
        {
            if (_finishedInitializeSteps == null || !_finishedInitializeSteps.Contains(InitializeStep.GameLaunch))
                throw new SDKException("InitializeStep Not Match, Missing OnGameLaunch[Environment -> Keychain] Call !");
            
            foreach (var module in OrderedModules) {
                if(!_finishedInitializeSteps.Contains(InitializeStep.GameAssetReady))
                    await module.DoInitializeOnGameAssetReady(needInstallDependencies);
            }
            OnInitializeStepFinish(InitializeStep.GameAssetReady);
            
            await UniTask.Yield();
            await UniTask.Yield();
        }

        /// <summary>
        /// 用户登陆成功
        /// </summary>
        /// <param name="needInstallDependencies">需要注入依赖的类型</param>
        public async Task OnUserLoginFinish(List<Type> needInstallDependencies = null)
        {
            if (_finishedInitializeSteps == null || !_finishedInitializeSteps.Contains(InitializeStep.GameLaunch))
                throw new SDKException("InitializeStep Not Match, Missing OnGameLaunch[Environment -> Keychain] Call !");
            
            foreach (var module in OrderedModules) {
                if(!_finishedInitializeSteps.Contains(InitializeStep.AccountInfoReady))
                    await module.DoInitializeOnUserLoginFinish(needInstallDependencies);
            }

            SetupEventUrl();
            OnInitializeStepFinish(InitializeStep.AccountInfoReady);
            
            await UniTask.Yield();
            await UniTask.Yield();
        }

        /// <summary>
        /// 手动注入模块使用
        /// </summary>
        /// <param name="instance"></param>
        public void InstallDependency(IAutoResolvable instance)
        {
            _dependencyProvider[instance.GetType()] = instance;
            foreach (var interfaceType in instance.GetType().GetInterfaces()) {
                if (interfaceType != typeof(IAutoResolvable) && typeof(IAutoResolvable).IsAssignableFrom(interfaceType))
                    _dependencyProvider[interfaceType] = instance;
            }
        }

        private void OnInitializeStepFinish(InitializeStep step)
        {
            _finishedInitializeSteps.Add(step);
        }

        private static IEnumerable<Type> GetParentTypes(Type type)
        {
            Type currentType = type;
            while (currentType != null && typeof(IAutoResolvable).IsAssignableFrom(currentType))
            {
                yield return currentType;
                currentType = currentType.BaseType;
            }
        }
        
        private IEnumerable<SDKModule> OrderedModules => _modules.Values.OrderBy(module => module.InitializeOrder);

        private static void SetupEventUrl()
        {
        }

        #endregion

        #region Inner

        public static void Install<T>() where T : SDKModule
        {
            if (!Instance._modules.ContainsKey(typeof(T)))
            {
                Instance._modules.Add(typeof(T), Activator.CreateInstance<T>());
                Instance._modules[typeof(T)].SubscribeEvents();
                Log.Debug($"Module [{typeof(T).Name}] installed!");
                return;
            }
            Log.Error($"{typeof(T).Name} already installed !!");
        }

        public static T Get<T>() where T : SDKModule
        {
            if(Instance._modules.ContainsKey(typeof(T))) return (T) Instance._modules[typeof(T)];
            return null;
        }

        public T Resolve<T>() where T:IAutoResolvable
        {
            if (_dependencyProvider.ContainsKey(typeof(T)))
                return (T) _dependencyProvider[typeof(T)];
            throw new SDKException($"Dependency resolve Failed, please make sure the required dependency[{typeof(T).Name}] is installed");
        }
        
        public bool CanResolve<T>() where T: IAutoResolvable
        {
            if (_dependencyProvider.ContainsKey(typeof(T)))
                return true;
            return false;
        }

        #endregion
    }
}
