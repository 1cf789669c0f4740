using System;

namespace Selvorio.Controls.Common
{
	public class ModifyableTabControlCreationEventArgs : EventArgs
	{
		public ModifyableTabControlCreationEventArgs() : base()
		{
			// Null means the event went unhandled. The control then creates the list element type
			// through its parameterless constructor.
			NewObject = null;
		}

		/// <summary>
		/// Gets or sets the new object to use. If left null, a default instance of the
		/// list's element type is created; otherwise it must be of exactly that type.
		/// </summary>
		public Object NewObject { get; set; }
	}
}
