/*
 * Gives view models INotifyPropertyChanged notifications, with a debug-only check that each raised
 * name is a property of the object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace dUpgrade.ViewModel
{
	public abstract class PresenterBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void FirePropertyChangedEvent(string name)
		{
			VerifyPropertName(name);
			// The handler is copied to a local, so an unsubscribe between the null check and the
			// call cannot leave it null.
			var propertyChangedHandler = PropertyChanged;
			if (propertyChangedHandler != null)
				propertyChangedHandler(this, new PropertyChangedEventArgs(name));
		}

		protected void FirePropertyChangedEvents(params string[] propertyNames)
		{
			foreach (var propertyName in propertyNames)
				FirePropertyChangedEvent(propertyName);
		}

		/// <summary>
		/// Conditional removes calls to this method in non-DEBUG builds, so the check and its
		/// exception exist only in DEBUG builds.
		/// </summary>
		[Conditional("DEBUG")]
		[DebuggerStepThrough]
		private void VerifyPropertName(string properyName)
		{
			if (null == TypeDescriptor.GetProperties(this)[properyName])
				throw new Exception("Invalid propery name " + properyName);
		}
	}
}
