/*
 * A RoutedCommand bound on construction to its element's window: running it invokes the action,
 * showing any exception in a dialog, and each gesture becomes an input binding.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Utilities;

namespace Selvorio.Controls.Common
{
	public class BoundCommand : RoutedCommand
	{
		public BoundCommand(DependencyObject obj, Action action, Func<bool> canExec, params InputGesture[] inputs)
		{
			// The element must already belong to a window here.
			var win = Window.GetWindow(obj);

			win.CommandBindings.Add(new CommandBinding(this,
				(o, e) => 
				{
					try
					{
						action.Invoke();
					}
					catch (Exception ex)
					{
						ExceptionDialog.ShowDialog(ex);
					}
				},
				(o, e) => e.CanExecute = canExec.Invoke()));

			inputs.ForEach(i => win.InputBindings.Add(new InputBinding(this, i)));
		}

		public BoundCommand(DependencyObject obj, Action action, params InputGesture[] inputs)
			: this(obj, action, () => true, inputs) { }
	}
}
