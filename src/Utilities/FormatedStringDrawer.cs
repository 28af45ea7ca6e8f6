using System.Collections;
using System.Drawing;

namespace Tiny8051.Utilities {
	// представляет собой текст разной раскраски, используется для вывода асма/Си кода
	// кода/Си кода, в которых разные части текста использут разную раскраску
	// является неким подобием ROE из редактора кода :)
	// допускается выбирать раскраску при добавлении куска текста
	// и задавать инфу о раскраске каждого символа.
	internal class FormatedStringDrawer {
		/// <summary>
		/// One run of text with its own brushes. A null BGBrush means the background is left
		/// unfilled.
		/// </summary>
		private struct Entry {
			public string Text;
			public Brush Brush;
			public Brush BGBrush;
		};

		// отображение кусков строк
		ArrayList m_entry_list;

		// конструкторы
		// вызов начальной ичициализации
		public FormatedStringDrawer() {
			m_entry_list = new ArrayList();
		}


		// добавляет текст с кистью для рисования
		public void Add(string text, Brush brush) {
			Entry item = new Entry();
			item.Text = text;
			item.Brush = brush;
			item.BGBrush = null;

			m_entry_list.Add(item);
		}

		// добавляет текст с кистью для рисования и кистью, которой закрашивается фон
		public void Add(string text, Brush brush, Brush bg_brush) {
			Entry item = new Entry();
			item.Text = text;
			item.Brush = brush;
			item.BGBrush = bg_brush;

			m_entry_list.Add(item);
		}

		// рисует текст с заданным шрифтом начиная с позиции [x,y] находящейся в верхнем
		// левом угле первого символа
		public void Draw(Graphics g, Font font, float x, float y) {
			// собираем строку
			string all_text = "";
			// Entries get one character range each, in list order, so regions[i] below belongs to
			// entry i. For example, "mov" then " a" gives ranges (0,3) and (3,2).
			CharacterRange[] ranges = new CharacterRange[m_entry_list.Count];
			int i = 0;

			foreach(Entry item in m_entry_list) {
				ranges[i].First = all_text.Length;
				ranges[i].Length = item.Text.Length;
				all_text += item.Text;

				i++;
			}

			// меряем кол-во характеров, добавляем нужное и выводим
			RectangleF enclosing_rectangle = new RectangleF(0, 0, 1000, 100);
			StringFormat sf = new StringFormat();

			// GDI+ accepts at most 32 ranges here, so a line built from more than 32 entries makes
			// this call throw.
			sf.SetMeasurableCharacterRanges(ranges);
			// Measured in a 1000x100 box at the origin, so region bounds are offsets from the
			// start of the joined text. Text past the box is not measured.
			Region[] regions = g.MeasureCharacterRanges(all_text, font, enclosing_rectangle, sf);

			float pos = x;
			i = 0;

			foreach(Entry item in m_entry_list) {
				// проверим не надо-ли заполнить фон
				if (item.BGBrush != null) {
					// These bounds are relative to the start of the joined string, so they are
					// added to pos, the starting x.
					RectangleF rf = regions[i].GetBounds(g);
					g.FillRectangle(item.BGBrush, pos + rf.X, y + rf.Y, rf.Width, rf.Height);
				}

				g.DrawString(item.Text, font, item.Brush, x, y);
				// Advance by this entry's measured width so that the next entry is drawn after it.
				x += regions[i].GetBounds(g).Width;
				i++;
			}

			foreach(Region region in regions)
				region.Dispose();
			sf.Dispose();
		}
	}
}
