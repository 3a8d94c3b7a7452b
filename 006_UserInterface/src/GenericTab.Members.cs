using System;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface;
using UserInterface.Menus.Customization;

/// <summary>What the customization menu calls on its tabs: the three label layers, selection and focus.</summary>
public partial class GenericTab
{
	/// <summary>Tapping the tab calls the handler with the MenuSection its Name names (else the tab).</summary>
	public void Init(Action<object> onSelect)
	{
		MenuSection section;
		SetInteraction(onSelect, Enum.TryParse(Name, out section) ? (object)section : this);
	}

	public TabText text { get { return new TabText(FindChildInMovieClip<Textfield>("text")); } }
	public TabText text_shadow { get { return new TabText(FindChildInMovieClip<Textfield>("text_shadow")); } }
	public TabText text_blur { get { return new TabText(FindChildInMovieClip<Textfield>("text_blur")); } }

	/// <summary>The selected tab shows the selected state and is the active one.</summary>
	public bool IsSelected
	{
		get { return Selected; }
		set { Selected = value; isActive = value; }
	}

	/// <summary>The tab the joystick and keys act on: it is hovered.</summary>
	public void focus()
	{
		Hover();
	}

	/// <summary>The image under the tab's label.</summary>
	public MovieClip Text_BottomImage { get { return FindChildInMovieClip<MovieClip>("Text_BottomImage"); } }

	/// <summary>The focused tab shows the image under its label; the others hide it.</summary>
	public void focus_BottomImage()
	{
		if (Text_BottomImage != null) Text_BottomImage.visible = true;
	}

	public void unFocus_BottomImage()
	{
		if (Text_BottomImage != null) Text_BottomImage.visible = false;
	}

	/// <summary>A label layer of the tab; its alignment is set through the field's format.</summary>
	public class TabText
	{
		private readonly Textfield label;

		public TabText(Textfield label)
		{
			this.label = label;
		}

		public TextTOption align
		{
			set
			{
				if (label == null) return;
				var format = label.TextFormat;
				format.Align = TextFormatAlign.Left;
				label.TextFormat = format;
			}
		}
	}

	/// <summary>A tap listener in the one-argument form the baseball lists and tabs subscribe with, run by run; it is
	/// kept under handler, so removing the same handler unsubscribes it.</summary>
	protected void AddTapListener(Action<object> handler, TouchEventHandler run)
	{
		AddListener(TouchEventArgs.TAP, handler, (sender, e) => run(sender, (TouchEventArgs)e));
	}

	protected void RemoveTapListener(Action<object> handler)
	{
		RemoveListener(TouchEventArgs.TAP, handler);
	}
}
