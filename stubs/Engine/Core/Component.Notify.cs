// Stand-in: the engine component's property notification (NotifySet sets a backing field and, when
// the value changed, tells the editor and calls OnPropertyChanged with the property's name) and its cancellation token,
// cancelled when the component is destroyed.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Ixtarex.Engine
{
    public abstract partial class Component
    {
        private CancellationTokenSource cancellation;

        /// <summary>Cancelled when the component is destroyed.</summary>
        public CancellationToken CancellationToken
        {
            get { return (cancellation ??= new CancellationTokenSource()).Token; }
        }

        /// <summary>Sets field to value; when it changed, calls OnPropertyChanged(name) and answers true.</summary>
        protected bool NotifySet<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            NotifyChanged(NotifyType.Instance);
            OnPropertyChanged(name);
            return true;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
        }

        private void CancelOnDestroy()
        {
            cancellation?.Cancel();
        }
    }
}
