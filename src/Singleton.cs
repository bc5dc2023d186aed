/*
 * Lazily creates one shared T on the first Instance read; each closed generic type keeps its own
 * instance.
 */
namespace FenvoVan.Core
{
    public class Singleton<T> where T : new()
    {
        private static T _instance;

        public static T Instance {
            get {
                if (_instance == null) {
                    _instance = new T();
                }
                return _instance;
            }
        }
    }
}
