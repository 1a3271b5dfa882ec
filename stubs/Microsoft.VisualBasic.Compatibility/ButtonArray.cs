// Replacement of Microsoft.VisualBasic.Compatibility's VB6.ButtonArray (the .NET Framework has it,
// Mono does not) for the members frmMsgBox calls: buttons get an index, a click on any of them is
// raised as the array's Click with that button as sender, and GetIndex maps the sender back.
// Own code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
	public class ButtonArray : Component, ISupportInitialize
	{
		private readonly Dictionary<Button, short> mIndexes = new Dictionary<Button, short>();

		public event EventHandler Click;

		public ButtonArray(IContainer container)
		{
			container.Add(this);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void SetIndex(Button o, short index)
		{
			if (!mIndexes.ContainsKey(o))
			{
				o.Click += ButtonClick;
			}
			mIndexes[o] = index;
		}

		public short GetIndex(Button o)
		{
			return mIndexes[o];
		}

		private void ButtonClick(object sender, EventArgs e)
		{
			if (Click != null)
			{
				Click(sender, e);
			}
		}
	}
}
