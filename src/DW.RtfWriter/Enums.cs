using System;

namespace DW.RtfWriter
{
	/// <summary>Alignment of elements inside a table's cell.</summary>
	public enum AlignVertical : int {

		Top = 1,
		Middle = 2,
		Bottom = 3,
	}
	
	/// <summary>Orientation of the paper.</summary>
	public enum PaperOrientation : int {

		Portrait = 1,
		Landscape = 2,
	}
	
	public enum BorderStyle : int {
		None = 0,
		Single = 1,
		Dotted = 2,
		Dashed = 3,
		Double = 4
	}
	
	public enum Direction
	{
		Top = 0,
		Right = 1,
		Bottom = 2,
		Left = 3
	}

	/// <summary>Language code.</summary>
	public enum Lcid : int {
		/// <summary>
		/// Values are Windows locale identifiers (English is 1033), so each must keep its exact
		/// number.
		/// </summary>
		Korean = 1042,
		TraditionalChinese = 1028,
		German = 1031,
		Japanese = 1041,
		SimplifiedChinese = 2052,
		French = 1036,
		Italian = 1040,
		Spanish = 3082,
		English = 1033
	}
	
	public enum ImageFileType
	{
		Jpg = 1,
		Gif = 2,
		Png = 3
	}

	public enum TwoInOneStyle
	{
		/// <summary>
		/// NotEnabled is 0, the default, and is kept distinct from None, which is 1.
		/// </summary>
		NotEnabled = 0,
		None = 1,
		Parentheses = 2,
		SquareBrackets = 3,
		AngledBrackets = 4,
		Braces = 5
	}
	
	public enum Align
	{
		None = 0,
		Left = 1,
		Right = 2,
		Center = 3,
		FullyJustify = 4,
		Distributed = 5
	}
	
	/// <summary>Paper size of the document.</summary>
	public enum PaperSize : int {
		Letter = 1,
		A4 = 2,
		A3 = 3,
	}
	
	/// <summary>Flags for font styles, when combined we get a "StyleFlags".</summary>
	public enum FontStyleFlag {
		/// <summary>
		/// Each value is a separate bit, so styles combine with bitwise OR; Bold | Italic |
		/// Underline gives 7.
		/// </summary>
		Bold = 1,
		Italic = 2,
		Underline = 4,
		Super = 8,
		Sub = 16,
		Scaps = 32,
		Strike = 64,
	}
}
