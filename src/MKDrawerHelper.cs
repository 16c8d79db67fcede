using UnityEngine;

/// Дополнительный методы для работы по рисоаквй  объектов в Editor
public class MKDrawerHelper
{
	public const int	TAB_X					= 35;
	public const int	TAB_Y					= 20;
	public const int 	PROPERTY_HEIGHT			= 16;
	/// <summary>
	/// The label takes 40% of the width and the value rect the remaining 60%, starting where the
	/// label ends.
	/// </summary>
	public const float	WIDTH_LABEL_KOF			= 0.4f;

	/// Получить часть области по X
	/// I part identifier.
	/// I part count.
	/// I rect source.
	public static Rect	getPartXRect	(int aPartId, int aPartCount, Rect aRectSource){
		// Equal slices with aPartId from zero, e.g. width 300 in 3 parts puts part 1 at x + 100
		// with width 100.
		return new Rect (aRectSource.x + aRectSource.width/aPartCount*aPartId, aRectSource.y,
			aRectSource.width/aPartCount, aRectSource.height);
	}

	/// Получить часть области по Y.
	/// I part identifier.
	/// I part count.
	/// I rect source.
	public static Rect	getPartYRect	(int aPartId, int aPartCount, Rect aRectSource){
		return new Rect (aRectSource.x, aRectSource.y + aRectSource.height/aPartCount*aPartId,
			aRectSource.width, aRectSource.height/aPartCount);
	}

	/// Получить Label область
	/// I rect source.
	public static Rect	getLabelRect	(Rect aRectSource){
		return new Rect (aRectSource.x, aRectSource.y, aRectSource.width*WIDTH_LABEL_KOF, aRectSource.height);
	}

	/// Получить Value область
	/// I rect source.
	public static Rect	getValueRect	(Rect aRectSource){
		return new Rect (aRectSource.x + aRectSource.width*WIDTH_LABEL_KOF, aRectSource.y,
			aRectSource.width*0.6f, aRectSource.height);
	}

	/// <summary>
	/// TAB_X indents and shrinks the width so the right edge stays put; TAB_Y only shifts y and
	/// keeps the height.
	/// </summary>
	public static Rect	tabRect	(Rect aRectSource, bool aTabX, bool aTabY){
		var r = new Rect (aRectSource);
		if (aTabX){
			r.x += TAB_X;
			r.width -= TAB_X;
		}

		if (aTabY){
			r.y += TAB_Y;
		}

		return r;
	}


}
