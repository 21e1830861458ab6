/*
 * Holds one mark string and its code for list binding, raising change notifications when Mark or
 * Index change; Index doubles as the selection flag, so IsSelected is true only while Index is 0.
 */
using Fluent;
using System;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Media3D;
using DravoVia.UI;

namespace DravoVia
{
	/// <summary>
	/// Defines marking code items.
	/// </summary>
	public class MarkEditItem : ViewModelBase
	{
		string _mark = string.Empty;

		string _code;
		public string Code
		{
			get { return _code; }
			// Unlike Mark and Index, setting Code fires no change notification.
			set { _code = value; }
		}

		int _index = 1;
		public int Index
		{
			get { return _index; }
			set
			{
				_index = value;
				FirePropertyChanged(nameof(Index));
				FirePropertyChanged(nameof(IsSelected));
			}
		}

		public bool IsSelected
		{
			get { return Index == 0; }
		}


		public string Mark
		{
			get { return _mark; }
			set
			{
				_mark = value;
				FirePropertyChanged(nameof(Mark));
			}
		}

		public MarkEditItem(string mark, string code)
		{
			Mark = mark;
			Code = code;
		}
	}
}
