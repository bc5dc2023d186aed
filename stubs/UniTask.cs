// Stand-in for UniTask (Cysharp.Threading.Tasks), which NuGet does not serve: only UniTask.Yield,
// handed on to Task.Yield.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Cysharp.Threading.Tasks
{
    public static class UniTask
    {
        public static YieldAwaitable Yield()
        {
            return Task.Yield();
        }
    }
}
