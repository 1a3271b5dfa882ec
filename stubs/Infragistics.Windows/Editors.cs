/*
 * Plain stand-in for the vendor editors (Infragistics ValueEditor, XamTextEditor, XamCheckEditor) that the grid
 * stand-in puts into its cells: a text box or a check box whose Value the cell writes to the data item on
 * EndEditMode (called when the editor loses the keyboard focus or on Enter).
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Windows.DataPresenter;

namespace Infragistics.Windows.Editors
{
	public class ValueConstraint
	{
		public int MaxLength { get; set; }
	}

	public abstract class ValueEditor : ContentControl
	{
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object),
			typeof(ValueEditor), new PropertyMetadata(null, (d, e) => ((ValueEditor)d).OnValueChanged(e.OldValue, e.NewValue)));

		public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged",
			RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(ValueEditor));

		private ValueConstraint mValueConstraint;
		private bool mShowing;

		/// <summary>Raised on every change of Value (by the user or from the data item); EventSetters name it.</summary>
		public event RoutedPropertyChangedEventHandler<object> ValueChanged
		{
			add { AddHandler(ValueChangedEvent, value); }
			remove { RemoveHandler(ValueChangedEvent, value); }
		}

		public object Value
		{
			get { return GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public ValueConstraint ValueConstraint
		{
			get { return mValueConstraint; }
			set { mValueConstraint = value; ShowValue(); }
		}

		internal bool IsReadOnly { get; set; }

		/// <summary>True once the user changed the value and it is not yet written or dropped.</summary>
		internal bool IsDirty { get; set; }

		internal CellValuePresenter Presenter { get; set; }

		/// <summary>Writes the value to the data item (acceptChanges) or restores it from there.</summary>
		public bool EndEditMode(bool acceptChanges, bool force)
		{
			if (null != Presenter) Presenter.EndEdit(acceptChanges);
			return true;
		}

		/// <summary>Called by the text box or check box when the user changes it.</summary>
		protected void TakeUserValue(object value)
		{
			if (mShowing) return;
			IsDirty = true;
			Value = value;
		}

		private void OnValueChanged(object oldValue, object newValue)
		{
			ShowValue();
			RaiseEvent(new RoutedPropertyChangedEventArgs<object>(oldValue, newValue, ValueChangedEvent));
		}

		private void ShowValue()
		{
			mShowing = true;
			try { Show(Value); }
			finally { mShowing = false; }
		}

		protected abstract void Show(object value);

		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnIsKeyboardFocusWithinChanged(e);
			if (!(bool)e.NewValue) EndEditMode(true, false);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Key == Key.Return) EndEditMode(true, false);
		}
	}

	public class XamTextEditor : ValueEditor
	{
		private readonly TextBox mBox = new TextBox { BorderThickness = new Thickness(0) };

		public XamTextEditor()
		{
			Content = mBox;
			mBox.TextChanged += (s, e) => TakeUserValue(mBox.Text);
			Loaded += (s, e) => mBox.IsReadOnly = IsReadOnly;
		}

		protected override void Show(object value)
		{
			mBox.MaxLength = null == ValueConstraint ? 0 : ValueConstraint.MaxLength;
			mBox.Text = null == value ? "" : value.ToString();
		}

		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnGotKeyboardFocus(e);
			if (e.NewFocus == this) mBox.Focus();
		}
	}

	public class XamCheckEditor : ValueEditor
	{
		private readonly CheckBox mBox = new CheckBox { HorizontalAlignment = HorizontalAlignment.Center };

		public XamCheckEditor()
		{
			Content = mBox;
			mBox.Click += (s, e) => TakeUserValue(mBox.IsChecked == true);
			Loaded += (s, e) => mBox.IsEnabled = !IsReadOnly;
		}

		protected override void Show(object value)
		{
			mBox.IsChecked = value as bool?;
		}
	}
}
