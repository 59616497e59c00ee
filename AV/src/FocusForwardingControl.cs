/*
 * A Windows Forms control that is skipped by Tab and passes any focus it gets on to its parent.
 * Its setters change position, size, visibility and three inner values only when the new value
 * differs from the current one.
 */
using System;
using System.Windows.Forms;

internal sealed class FocusForwardingControl : ControlBase
{
	public FocusForwardingControl()
	{
		this.TabStop = false;
		base.GotFocus += new EventHandler(this.ForwardFocusToParent);
	}

	public void ForwardFocusToParent(object sender, EventArgs args)
	{
		// Requires a parent to be attached by the time focus arrives.
		base.Parent.Focus();
	}

	public void SetTop(int value)
	{
		if (base.Top != value)
		{
			base.Top = value;
		}
	}

	public void SetLeft(int value)
	{
		if (value != base.Left)
		{
			base.Left = value;
		}
	}

	/// <summary>
	/// A hidden control reports 0; for example, a hidden control 120 wide returns 0.
	/// </summary>
	public int GetVisibleWidth()
	{
		if (!base.Visible)
		{
			return 0;
		}
		return base.Width;
	}

	public void SetWidth(int value)
	{
		if (base.Width != value)
		{
			base.Width = value;
		}
	}

	public int GetVisibleHeight()
	{
		if (!base.Visible)
		{
			return 0;
		}
		return base.Height;
	}

	public void SetHeight(int value)
	{
		if (base.Height != value)
		{
			base.Height = value;
		}
	}

	public void SetVisible(bool value)
	{
		if (base.Visible != value)
		{
			base.Visible = value;
		}
	}

	/// <summary>
	/// Compares before writing, so an unchanged value causes no call to SetFirstValue.
	/// </summary>
	public void SetInnerX(int value)
	{
		if (this.GetFirstValue() != value)
		{
			this.SetFirstValue(value);
		}
	}

	public void SetInnerY(int value)
	{
		if (this.GetSecondValue() != value)
		{
			this.SetSecondValue(value);
		}
	}

	public void SetInnerSize(int value)
	{
		if (this.GetThirdValue() != value)
		{
			this.SetThirdValue(value);
		}
	}
}
