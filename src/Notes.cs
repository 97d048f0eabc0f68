using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Media;

/// <summary>
/// Класс для работы с галереей стикеров на экране
/// </summary>
/// 
namespace Pellemex
    {
    /// <summary>
    /// Keeps the on-screen notes and the recycle bin as two lists; ids are unique only within one
    /// list, so a note moving between lists is given a fresh id.
    /// </summary>
    public class Notes
        {
        private List<Note> NoteList;
        internal List<Note> RecycleList;
        private int listIndex;
        private int alarmID;
        public enum NoteListName
            {
            Real,
            Recycle
            }
        private SoundPlayer soundPlayer;
        private bool _ShowScrollBar;
        private bool _Hide = true;

		/// <summary>
		/// Конструктор
		/// </summary>
		public Notes()
			{
			NoteList = new List<Note>();
			RecycleList = new List<Note>();
			}

		/// <summary>
		/// Создает новый стикер, без привязки к существующим
		/// </summary>
		public void CreateNewNote() {
			Note newNote = new Note();
			// The id is taken before the note is added, so it cannot clash with any note already
			// in the visible list.
			int freeID = GetFreeID(NoteListName.Real);
			newNote.id = freeID;
			newNote.ShowScrollBar = ShowScrollBar;
			AddNoteToList(NoteListName.Real, newNote);
			ShowNote(freeID);
			}

		public void ShowWelcomeNote() { 
			Note newNote = new Note() {
				NoteText = "Спасибо за использование программы Pellemex. Надеюсь, она Вам понравится и станет полезной. С замечаниями и предложениями о работе можно обращаться на почту: review@stickers.example. Последнюю версию Вы всегда можете скачать с www.stickers.example \nДанная копия является бесплатной, но я с благодарностью приму любое денежное вознаграждение за проделанный труд :)  \nYandex-кошелек: 410000000000000 \nQiwi : 9000000000",
				welcomeNote = true, Width = 576, Height = 245 };
			newNote.ShowDialog();
			}

		/// <summary>
		/// Останавливает работу сингнализатора и закрывает стикер
		/// </summary>
		public void NoteAlarmStop() {
			// Uses the id stored by the last alarm; a note closed or binned since then is no longer
			// in the list, and there is no alarm left to stop.
			Note note = GetNoteByID(NoteListName.Real, alarmID);
			if (note == null) return;
			note.Alarm = false;
			note.Activate();
			note.Visible = true;
			}

		/// <summary>
		/// Добавляет созданный стикер в список стикеров
		/// </summary>
		/// <param name="listName">Тип списка</param>
		/// <param name="newNote">Созданный стикер</param>
		public void AddNoteToList(NoteListName listName, Note newNote)
			{
			if (listName == NoteListName.Real)
				{
				// Only visible notes get the button and alarm handlers; notes in the bin stay
				// passive.
				newNote.OnNewButtonClick += Note_OnNew;
				newNote.OnCloseButtonClick += Note_OnClose;
				newNote.OnAlarm += Note_OnAlarm;
				newNote.OffAlarm += Note_OffAlarm;
				newNote.ShowScrollBar = ShowScrollBar;
				NoteList.Add(newNote);
				}
			if (listName == NoteListName.Recycle)
				{
				RecycleList.Add(newNote);
				}
			}

		/// <summary>
		/// Восстанавливает удаленный стикер
		/// </summary>
		/// <param name="id">Идентификатор восстановленного стикера</param>
		public void RestoreNote(int id) {
			Note note = GetNoteByID(NoteListName.Recycle, id);
			// Removed from the bin before a new id is picked so the old bin id plays no part in
			// the choice.
			RemoveFromList(NoteListName.Recycle, id);
			// Это нужно чтобы изменить id текущего стикера, т.к. мы теперь его используем в реальном списке
			note.id = GetFreeID(NoteListName.Real);
			AddNoteToList(NoteListName.Real, note);
			ShowNote(note.id);
			}

		/// <summary>
		/// Показывает стикер из списка стикеров
		/// </summary>
		/// <param name="id">Идентификатор стикера</param>
		public void ShowNote(int id)
			{
			for (int i = 0; i < NoteList.Count; i++)
				{
				if (NoteList[i].id == id)
					{
					NoteList[i].Show();
					return;
					}
				}
			}

		/// <summary>
		/// Получить первый стикер из списка стикеров
		/// </summary>
		/// <param name="listName">Тип списка стикеров</param>
		/// <returns>Первый стикер</returns>
		public Note GetFirstNote(NoteListName listName)
			{
			// Resets the shared cursor that GetNextNote continues from; both lists share one
			// cursor, so walking them interleaved mixes positions.
			listIndex = 0;
			Note note;
			if (listName == NoteListName.Recycle)
				{
				if (RecycleList.Count == 0)
					{
					return null;
					}
				note = RecycleList[listIndex];
				}
			else
				{
				if (NoteList.Count == 0)
					{
					return null;
					}
				note = NoteList[listIndex];
				}
			// The cursor points past the returned note, so the next call to GetNextNote yields the
			// second item.
			listIndex++;
			return note;
			}

		/// <summary>
		/// Получить следующий стикер из списка стикеров
		/// </summary>
		/// <param name="listName">Тип списка стикеров</param>
		/// <returns>Следующий стикер</returns>
		public Note GetNextNote(NoteListName listName)
			{
			Note note = null;
			if (listName == NoteListName.Recycle)
				{
				if (listIndex < RecycleList.Count)
					{
					note = RecycleList[listIndex];
					}
				else
					{
					return note;
					}
				}
			else
				{
				if (listIndex < NoteList.Count)
					{
					note = NoteList[listIndex];
					}
				else
					{
					return note;
					}
				}
			listIndex++;
			return note;
			}

		/// <summary>
		/// Получить количество стикеров в списке
		/// </summary>
		/// <param name="listName">Тип списка стикеров</param>
		/// <returns>Количество стикеров в списке</returns>
		public int GetListCount(NoteListName listName)
			{
			if (listName == NoteListName.Real)
				{
				return NoteList.Count;
				}
			else
				{
				if (RecycleList != null)
					return RecycleList.Count;
				else
					return 0;
				}
			}

		/// <summary>
		/// Открывает форму корзину удаленных стикеров
		/// </summary>
		/// <returns>Результат диалога</returns>
		public DialogResult OpenRecycleDialog()
			{
			RecycleDialog recycleDialog = new RecycleDialog(this);
			// The bin is loaded from storage only while the dialog is open, then saved and
			// cleared, so it stays empty in memory between uses.
			Program.LoadNoteList(NoteListName.Recycle);
			recycleDialog.ShowDialog();
			recycleDialog.Dispose();
			Program.SaveRecycleList();
			RecycleErase();
			return DialogResult.OK;
			}
		/// <summary>
		/// Очищает список корзины
		/// </summary>
		public void RecycleErase()
			{
			RecycleList.Clear();
			}
		/// <summary>
		/// Активировать из списка все стикеры
		/// </summary>
		public void NoteActivate()
			{
			foreach (Note note in NoteList)
				{
				note.Activate();
				}
			}
		/// <summary>
		/// Свойство для управления видимостью всех стикеров
		/// </summary>
		public bool Hide
			{
			get { return _Hide; }
			set
				{
				_Hide = value;
				// Visibility is the inverse of the flag: setting it to true hides every note.
				foreach (Note note in NoteList)
					{
					note.Visible = !_Hide;
					}
				}
			}
        /// <summary>
        /// Свойство для управления видимостями полос прокутки для стикеров
        /// </summary>
        public bool ShowScrollBar {
            get { return _ShowScrollBar; }
            set {
                _ShowScrollBar = value;
                foreach (Note note in NoteList) {
                    note.ShowScrollBar = _ShowScrollBar;
                    }
                }
            }
		/// <summary>
		/// Обработчик нажатия на кнопку создания еще одного стикера
		/// </summary>
		/// <param name="templateNote"></param>
		private void Note_OnNew(Note templateNote)
			{
			Note newNote = new Note();
			int freeID = GetFreeID(NoteListName.Real);

			newNote.NoteColor = templateNote.NoteColor;
			newNote.NoteTextColor = templateNote.NoteTextColor;
			newNote.NoteSize = templateNote.NoteSize;
			newNote.NoteFont = templateNote.NoteFont;
			newNote.ShowScrollBar = templateNote.ShowScrollBar;
			newNote.id = freeID;
			// Tries above, right, below and left of the template in that order and uses the first
			// side with room for the note plus a 10-pixel gap on each side; e.g. a 200-high note
			// fits above only when the template's top is at least 220.
			int noteLocationX = 0, noteLocationY = 0;
			int sideMarginHeight = 10;
			Size screenSize = SystemInformation.PrimaryMonitorSize;
			// Место для нового стикера сверху
			if (templateNote.Location.Y >= (2 * sideMarginHeight) + newNote.NoteSize.Height)
				{
				noteLocationX = templateNote.Location.X;
				noteLocationY = templateNote.Location.Y - sideMarginHeight - newNote.NoteSize.Height;
				newNote.Location = new Point(noteLocationX, noteLocationY);
				AddNoteToList(NoteListName.Real, newNote);
				}
			else
			// Место для нового стикера справа
			if (screenSize.Width - (templateNote.Location.X + templateNote.NoteSize.Width) >= (2 * sideMarginHeight) + newNote.Width)
				{
				noteLocationX = templateNote.Location.X + templateNote.NoteSize.Width + sideMarginHeight;
				noteLocationY = templateNote.Location.Y;
				newNote.Location = new Point(noteLocationX, noteLocationY);
				AddNoteToList(NoteListName.Real, newNote);
				}
			else
			// Место для нового стикера снизу
			if (screenSize.Height - (templateNote.Location.Y + templateNote.NoteSize.Height) >= (2 * sideMarginHeight) + newNote.NoteSize.Height)
				{
				noteLocationX = templateNote.Location.X;
				noteLocationY = templateNote.Location.Y + templateNote.NoteSize.Height + sideMarginHeight;
				newNote.Location = new Point(noteLocationX, noteLocationY);
				AddNoteToList(NoteListName.Real, newNote);
				}
			else
			// Место для нового стикера слева
			if (templateNote.Location.X >= (2 * sideMarginHeight) + newNote.NoteSize.Width)
				{
				// The offset is the template's width, not the new note's; both are the same size
				// here because NoteSize was copied above.
				noteLocationX = templateNote.Location.X - templateNote.NoteSize.Width - sideMarginHeight;
				noteLocationY = templateNote.Location.Y;
				newNote.Location = new Point(noteLocationX, noteLocationY);
				AddNoteToList(NoteListName.Real, newNote);
				}
			else
			// Место для нового стикера где-то на экране
				{
				// When no side has room, the note is offset 10 pixels down and right so it does
				// not cover the template exactly.
				noteLocationX = templateNote.Location.X + sideMarginHeight;
				noteLocationY = templateNote.Location.Y + sideMarginHeight;
				newNote.Location = new Point(noteLocationX, noteLocationY);
				AddNoteToList(NoteListName.Real, newNote);
				}
			ShowNote(freeID);
			}

		/// <summary>
		/// Обработчик нажатия на кнопку закрытия стикера
		/// </summary>
		/// <param name="deletedNote">"Удаляемый" стикер</param>
		private void Note_OnClose(Note deletedNote)
			{
			// Если удаляем как стандартный стикер
			if (deletedNote.shiftKey == true)
				{
				RemoveFromList(NoteListName.Real, deletedNote.id);
				deletedNote.Close();
				deletedNote.Dispose();
				}
			else
			// В противном случае удаляем перещая в корзину
				{
				// The bin is loaded, extended, saved and cleared again, matching how
				// OpenRecycleDialog leaves it empty in memory.
				Program.LoadNoteList(NoteListName.Recycle);
				int dID = deletedNote.id;
				// The note gets a bin id only for saving, then its real id is restored so the
				// removal below finds it in the visible list.
				deletedNote.id = GetFreeID(NoteListName.Recycle);
				AddNoteToList(NoteListName.Recycle, deletedNote);
				Program.SaveRecycleList();
				deletedNote.id = dID;
				deletedNote.Close();
				RemoveFromList(NoteListName.Real, deletedNote.id);
				deletedNote.Dispose();
				RecycleList.Clear();
				}
			// Закрываем стикер, если в списке не осталось стикеров
			if (NoteList.Count == 0) {
				Program.ClosePelleMex();
				}
			}

		/// <summary>
		/// Обработчик срабатывания сигнализатора у стикера
		/// </summary>
		/// <param name="id">Идентификатор стикера</param>
		private void Note_OnAlarm(int id)
			{
			// Remembered so NoteAlarmStop, triggered from the balloon, can find the note that
			// fired.
			alarmID = id;
			// Показываем выплывающее окошко с текстом напоминания
			if (Program.showBalloon == true)
				{
				Note note = GetNoteByID(NoteListName.Real, id);
				Program.ShowBalloonMsg(note.NoteText, ActionClick.StopAlarm);
				}
			// Проигрываем звуковое сообщение, если пользователь настроил такие сообщения
			if (Program.playSound == true)
				{
				string sourceSoundFile = Program.alarmSoundFolder + "\\" + Program.alarmSoundFile;
				// A sound still playing from an earlier alarm is stopped before it is replaced.
				Note_OffAlarm(id);
				soundPlayer = new SoundPlayer(sourceSoundFile);
				soundPlayer.Play();
				}
			}

		/// <summary>
		/// Останавливает звуковое воспроизведение файла
		/// </summary>
		/// <param name="id">Идентификатор стикера</param>
		private void Note_OffAlarm(int id)
        {
            // A null player means no sound was started, so stopping twice or without an alarm does
            // nothing.
            if (soundPlayer != null)
            {
                soundPlayer.Stop();
                soundPlayer.Dispose();
                soundPlayer = null;
            }
        }
		/// <summary>
		/// Обновляет все содержимое стикеров
		/// </summary>
		public void UpdateAllNotes()
			{
			foreach (Note note in NoteList)
				{
				note.ShowNextPlannerDate();
				note.Refresh();
				}
			}
		/// <summary>
		/// Удаляет стикер из списка
		/// </summary>
		/// <param name="listName">Тим списка</param>
		/// <param name="id">Идентификатор стикера</param>
		public void RemoveFromList(NoteListName listName, int id)
			{
			if (listName == NoteListName.Real)
				{
				for (int i = 0; i < NoteList.Count; i++)
					{
					if (NoteList[i].id == id)
						{
						NoteList.RemoveAt(i);
						return;
						}
					}
				}
			else
				{
				for (int i = 0; i < RecycleList.Count; i++)
					{
					if (RecycleList[i].id == id)
						{
						RecycleList.RemoveAt(i);
						return;
						}
					}
				}
			}

		/// <summary>
		/// Возвращает стикер из списка по заданному идентификатору
		/// </summary>
		/// <param name="listName">Тип проверяемого списка</param>
		/// <param name="id">Искомый идентификатор</param>
		/// <returns>Найденный стикер</returns>
		private Note GetNoteByID(NoteListName listName, int id)
			{
			Note note = null;
			if (listName == NoteListName.Real)
				{
				foreach (Note lNote in NoteList)
					{
					if (lNote.id == id)
						{
						note = lNote; break;
						}
					}
				}
			else
				{
				foreach (Note lNote in RecycleList)
					{
					if (lNote.id == id)
						{
						note = lNote; break;
						}
					}
				}
			return note;
			}

		/// <summary>
		/// Получить свободный идентификатор для стикера
		/// </summary>
		/// <param name="listName">Список стикеров</param>
		/// <returns>Идентификатор стикера</returns>
		private int GetFreeID(NoteListName listName)
			{
			List<Note> gList = new List<Note>();
			switch (listName)
				{
				case NoteListName.Real:
					{
					gList = NoteList;
					break;
					}
				case NoteListName.Recycle:
					{
					gList = RecycleList;
					break;
					}
				}
			int resultID = 0;
			// Returns the smallest unused id from 1 to 999; 0 means every id in that range is
			// taken.
			for (int i = 1; i < 1000; i++)
				{
				resultID = i;
				foreach (Note note in gList)
					{
					if (note.id == i)
						{
						resultID = 0; break;
						}
					}
				if (resultID != 0) return resultID;
				}
			return 0;
			}
		}
	}
