using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

namespace HomeTrading.Infrastructure.Interface
{
    /// <summary>
    /// Base class of the presenters a view gets through [CreateNew].
    /// </summary>
    public abstract class Presenter<TView> : IDisposable
    {
        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        public TView View { get; set; }

        public virtual void OnViewReady()
        {
        }

        public abstract void OnCloseView();

        /// <summary>
        /// Closes the window the view is shown in, or disposes a view shown in a tab, which closes
        /// the tab.
        /// </summary>
        protected void CloseView()
        {
            var view = (Control)(object)View;
            var window = view.Parent as Form;
            if (window != null)
                window.Close();
            else
                view.Dispose();
        }

        /// <summary>
        /// Takes the presenter out of its WorkItem, which ends its event publications and subscriptions.
        /// </summary>
        public virtual void Dispose()
        {
            WorkItem.Items.Remove(this);
        }
    }

    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T data)
        {
            Data = data;
        }

        public T Data { get; private set; }
    }
}
