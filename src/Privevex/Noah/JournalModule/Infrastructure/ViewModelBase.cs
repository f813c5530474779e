using System;
using System.ComponentModel;
using System.Reflection;
using JournalModule.Modules.ResourceProvider;

namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary>
    /// Base of the module's view models: property notification for the views' bindings, the
    /// element of the view that the view model works on, closing and validation.
    /// </summary>
    public abstract class ViewModelBase : IViewModel, INotifyPropertyChanged
    {
        #region Properties

        /// <summary> Title of the view or window. </summary>
        public string DisplayName { get; set; }

        /// <summary> Element of the view handed to the view model by its view. </summary>
        public object ViewItem { get; set; }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when a view model asks for its view to be closed; the sender is that view model
        /// and the host closes its view.
        /// </summary>
        public event EventHandler CloseViewRequested;

        #endregion

        #region Methods

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary> Asks the host to close the view of <paramref name="viewModel"/>. </summary>
        protected void CloseView(IViewModel viewModel)
        {
            EventHandler handler = CloseViewRequested;
            if (handler != null)
                handler(viewModel, null);
        }

        /// <summary>
        /// A text property of that name that is blank gets the module's message; any other
        /// property gets none.
        /// </summary>
        protected string GetValidationError(string propertyName)
        {
            PropertyInfo property = GetType().GetProperty(propertyName);
            if (property == null || property.PropertyType != typeof(string))
                return null;

            return string.IsNullOrWhiteSpace((string)property.GetValue(this))
                ? JournalResourceProvider.Instance.GetResource("ValidationErrorEmptyText", this)
                : null;
        }

        #endregion
    }
}
