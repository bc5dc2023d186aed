/*
 * Lazily caching wrappers over SDK.Resolve: SDK<T> keeps one resolved instance per T in a static
 * field shared by all callers, while SDKRef<T> caches inside each struct value, so copies resolve
 * separately.
 */
namespace FenvoVan.Core {
    public struct SDK<T> where T : IAutoResolvable {
        static T _instance;

        public static bool CanGet() {
            return  Singleton<SDK>.Instance.CanResolve<T>();
        }

        public static T Instance
        {
            get
            {
                if (_instance == null) {
                    _instance = Singleton<SDK>.Instance.Resolve<T>();
                }
                return _instance;
            }
        }
    }
    
    public struct SDKRef<T> where T: IAutoResolvable {
        private T _instance;

        public static bool CanResolve() {
            return Singleton<SDK>.Instance.CanResolve<T>();
        }

        /// <summary>
        /// Resolves on every call without caching; throws SDKException when T is not installed.
        /// </summary>
        public static T GetRef() {
            return Singleton<SDK>.Instance.Resolve<T>();
        }
    

        public T Instance
        {
            get
            {
                if (_instance == null) {
                    _instance = Singleton<SDK>.Instance.Resolve<T>();
                }
                return _instance;
            }
        }
    }
}
