/*
 * Declares the form's drag-step enumeration and a struct of GL buffer lists, kept in the glTampon
 * field.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Genel;
using static Genel.Tools3D;

namespace Istinat
{
	public partial class FIsKonsol : Form
	{
		internal enum DragStep
		{
			Nothing,
			Beginning,
			Select,
			Move,
			MoveDone
		}

		private BufferSet glTampon;

		/// <summary>
		/// As a struct, a copy of BufferSet shares the same List instances but gets its own isSet
		/// flag.
		/// </summary>
		private struct BufferSet
		{
			internal List<GLBuff3> firstBuff3List;

			internal List<GLBuff3> secondBuff3List;

			internal List<GLBuff4> firstBuff4List;

			internal List<GLBuff4> secondBuff4List;

			internal List<GLBuff4> thirdBuff4List;

			internal List<GLBuff4> fourthBuff4List;

			internal List<GLBuff> buffList;

			internal bool isSet;
		}
	}
}
