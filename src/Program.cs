/*
 * Runs a tray-resident notes program with no main form. Main allows only one running instance,
 * then loads settings and notes from an XML file in the user's application-data folder, or starts
 * fresh when that folder or file is missing. It then builds the tray icon and menu, starts the
 * update and registration workers, registers hotkeys and runs the message loop. Settings live in
 * static fields shared by the load and save paths: LoadSettings reads the "main" element and then
 * LoadNoteList reads the notes from the same file, and ClosePelleMex writes both back under the
 * same element names. Recycle-bin notes go to a separate file through SaveRecycleList and
 * LoadNoteList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Threading;
using System.Globalization;
using HotKey;
using Microsoft.Win32;

namespace Pellemex
{
    /// <summary>
    /// All state is static and used from the UI thread. The one outside caller, the update
    /// callback, reaches the UI by posting through uiContext.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Remembers what the latest balloon is for, so BalloonTip_Clicked knows whether to stop an
        /// alarm or open the site. Each ShowBalloonMsg call overwrites it, so a click acts on the
        /// action of the most recent call.
        /// </summary>
        private static ActionClick _actionOnClick = ActionClick.None;
        //icon in system tray
        private static NotifyIcon TrayIcon = new NotifyIcon();


        private static Mutex appMutex = null;
        // The UI thread's context: the update check answers on a timer thread.
        private static SynchronizationContext uiContext;

        #region vars

        /// <summary>
        /// Static initializers run in textual order, so these two strings must stay declared above
        /// UpdateInfo, which reads them while being constructed.
        /// </summary>
        public static string updateInfoFileURL = @"http://www.notes.example/pellemex/ver-info";
        public static string programVersion = "1.20.12";
        public static WebCheck UpdateInfo = new WebCheck(updateInfoFileURL, programVersion);
        /// <summary>
        /// Stays null unless Main starts the registration copy. ClosePelleMex reads its lastResult
        /// only when it is non-null.
        /// </summary>
        private static CopyInfo RegApp = null;

        
        /// <summary>
        /// The alarm sound folder and both XML file paths below are built from this field at static
        /// initialization, so it must stay declared above them.
        /// </summary>
        private static string profileFolder = String.Concat(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),"\\Pellemex");

        /// <summary>
        /// Base for the bundled sound folder, guid.info and the executable path written to the
        /// autorun key.
        /// </summary>
        private static string appFolder = Application.StartupPath;
        
        /// <summary>
        /// Null while no hotkey is registered. HotKeyUnRegistration disposes these objects and sets
        /// them back to null.
        /// </summary>
        private static HotKey.HotKey showNoteHotKey = null;
        private static HotKey.HotKey newNoteHotKey = null;

        //alarmer sond file
        public static string alarmSoundFile = "alarm.wav";
        public static string alarmSoundFolder = profileFolder+"\\sound";

        /// <summary>
        /// One file holds both the "main" settings element and the notes of the Real list.
        /// </summary>
        private static string xmlNoteFile = profileFolder + "\\notes.xml";
        public static string xmlRecycleFile = profileFolder + "\\recycle.xml";

        /// <summary>
        /// Show baloon message or not
        /// </summary>
        public static bool showBalloon = false;
        public static bool animateWindow = true;
        public static bool playSound = false;
        public static bool showNotes = true;
        public static bool MissedEvent = false;
        public static bool stickToEdge = false;
        public static bool checkUpdate = true;
        /// <summary>
        /// Saved as the last registration result. When it is already true at startup, the
        /// registration copy is not started.
        /// </summary>
        static private bool regStatus = false;
        public static bool hotKey = false;
        public static HotKeyBlend showHotKeyCode;
        public static HotKeyBlend newHotKeyCode;
        /// <summary>
        /// Defaults to true, so it stays true when the settings file has no element for this
        /// version, and that makes Main copy the sound files.
        /// </summary>
        static private bool firstStart = true;

        /// <summary>
        /// Replaced by the stored culture in LoadSettings, or by the current culture on a first
        /// start.
        /// </summary>
        public static string lang = Thread.CurrentThread.CurrentUICulture.ToString();

        /// <summary>
        /// The note collection shared by loading, saving, the tray menu and the hotkeys.
        /// </summary>
        public static Notes NoteBox = new Notes();

        public static ContextMenuStrip ContextMenu;

        /// <summary>
        /// Both formats are saved as the integer value of the enum and cast back when loaded.
        /// </summary>
        public static DateStringStyle CreationStringFormat = DateStringStyle.variant1;
        public static DateStringStyle AlarmStringFormat = DateStringStyle.variant4;


        #endregion vars

        /// <summary>
        /// Запуск приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {

            bool createdNew;
            // A named mutex owned at creation makes the program single-instance. The reference is
            // held in a static field so it is not collected while the message loop runs. It is
            // closed only in ClosePelleMex.
            appMutex = new Mutex(true, "Pellemex", out createdNew);

            // When another process already holds the mutex, this one returns before reading or
            // writing any file or creating a tray icon.
            if (!createdNew)
            {
                //another instance is running, exiting the program
                return;
            }

            // Subscribed here, well before the check is started near the end of Main.
            UpdateInfo.OnCheck += new WebCheck._OnCheck(UpdateInfo_OnCheck);
            //source hotkey          
            showHotKeyCode.ModifierKey = HotKey.KeyModifiers.Alt;
            // These defaults, Alt+S and Alt+N, must be set before LoadSettings, which overwrites
            // them only when the file has the hotkey elements.
            showHotKeyCode.Key = System.Windows.Forms.Keys.S;
            newHotKeyCode.ModifierKey = HotKey.KeyModifiers.Alt;
            newHotKeyCode.Key = System.Windows.Forms.Keys.N;

            // Visual styles must be enabled before any window is created, and notes may be shown
            // during the loading below.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //Settings and notes
            if (!Directory.Exists(profileFolder))
            {
                // A missing profile folder is treated as a fresh install: both folders are
                // created, the bundled sounds copied and a welcome note shown.
                System.IO.Directory.CreateDirectory(profileFolder);
                System.IO.Directory.CreateDirectory(alarmSoundFolder);

                CopySoundFiles();

                //first start?
                //update lang
                lang = Thread.CurrentThread.CurrentCulture.ToString();
                // Cleared so that ClosePelleMex saves false and the next start does not copy the
                // sounds again.
                firstStart = false;

                NoteBox.ShowWelcomeNote();
                NoteBox.CreateNewNote();
            }
            else if (LoadSettings())
            {
                // firstStart is true only when the settings file lacked the element for this
                // version. The sound copy runs once per version, then the flag is cleared so
                // ClosePelleMex saves false.
                if (firstStart)
                {
                    CopySoundFiles();
                    firstStart = false;
                }

                // An empty Real list still gets one new note, so a note is visible after startup.
                if (NoteBox.GetListCount(Notes.NoteListName.Real) == 0)
                    NoteBox.CreateNewNote();
                else if (showNotes)
                {
                    // Walks the list with NoteBox's cursor pair; GetNextNote returning null ends
                    // the loop.
                    Note lastNote = NoteBox.GetFirstNote(Notes.NoteListName.Real);
                    while (lastNote != null)
                    {
                        NoteBox.ShowNote(lastNote.id);
                        lastNote = NoteBox.GetNextNote(Notes.NoteListName.Real);
                    }
                }
            }
            else//first start
            {
                //first start?
                //update lang
                lang = Thread.CurrentThread.CurrentCulture.ToString();
                // Reached when the profile folder exists but LoadSettings returned false, either
                // because the file is missing or because parsing threw. A new note is created, and
                // at exit ClosePelleMex rewrites the file from the current list.
                firstStart = false;

                NoteBox.CreateNewNote();
            }

            //icon in tray menu
            ContextMenu = new System.Windows.Forms.ContextMenuStrip();
            // The first item shows the action available now: Hide while the notes are visible,
            // Show while they are hidden. ShowAllNotes swaps its text and image on each toggle.
            if (showNotes)
            {
                ContextMenu.Items.Add(GetStringFromResource("TMItemHide"));
                ContextMenu.Items[0].Image = Properties.Resources.img_hide;
            }
            else
            {
                ContextMenu.Items.Add(GetStringFromResource("TMItemShow")) ;
                ContextMenu.Items[0].Image = Properties.Resources.img_show;
            }
            // Items 0 and 3 are wired by position, so inserting a menu item before them would
            // attach these handlers to the wrong item.
            ContextMenu.Items[0].Click += new System.EventHandler(TrayMenuClick_Hidden);
            
            ContextMenu.Items.Add(GetStringFromResource("TMItemSettings"), Properties.Resources.img_settings, TrayMenuClick_Property);
            ContextMenu.Items.Add(GetStringFromResource("TMItemRecycleBin"), Properties.Resources.img__recycle, TrayMenuClick_Recycle);
            ContextMenu.Items.Add(GetStringFromResource("TMItemAbout"));
            // The About item is added without an image, so its handler is attached by index.
            ContextMenu.Items[3].Click += new System.EventHandler(TrayMenuClick_About);
            ContextMenu.Items.Add(GetStringFromResource("TMItemExit"), Properties.Resources.img_close, TrayMenuClick_Exit);
            
            TrayIcon.Icon = Properties.Resources.img_tray;
            TrayIcon.Text = "Pellemex";
            TrayIcon.ContextMenuStrip = ContextMenu;
            // Only the left button is handled in TrayIcon_Click; the right button opens the
            // ContextMenuStrip set above.
            TrayIcon.MouseClick += TrayIcon_Click;

            TrayIcon.BalloonTipClicked += BalloonTip_Clicked;
            TrayIcon.Visible = true;
            // On logoff or shutdown, ClosePelleMex saves settings and notes before the session
            // ends.
            Microsoft.Win32.SystemEvents.SessionEnding += new SessionEndingEventHandler(SessionEnding);

            //workers
            //----web
            //--update
            uiContext = new WindowsFormsSynchronizationContext();
            // uiContext was created on this thread just before, so callbacks posted to it run in
            // the message loop that Application.Run starts below.
            UpdateInfo.StartPeriodicCheck(checkUpdate);

            //----work with local resource
            //--saving reg status
            if (checkUpdate && !regStatus)
            {
                // Runs only when update checks are allowed and no earlier result was saved. The
                // copy starts only if a GUID can be read from guid.info in the program folder.
                RegApp = new CopyInfo(@"http://www.notes.example/pellemex/copyadd.php", "&ver=" + programVersion);
                if(RegApp.LoadGuidFromFile(appFolder + "\\guid.info"))
                    RegApp.StartPeriodicRegCopy();
            }
            
            //hotkey
            if (hotKey)
            {
                // hotKey comes from the settings file and is false by default, so hotkeys are off
                // on a first start.
                HotKeyRegistration();
            }
            

            // Runs without a form, so closing every note window does not end the process. Only
            // Application.Exit ends this loop.
            Application.Run();
        }

        #region загрузить && сохранить
        static private void CopySoundFiles()
        {
            //sound file
            DirectoryInfo sourceFiles = new DirectoryInfo(appFolder + "\\sound");

            // Files are copied one by one with overwrite set to false, so files already in the
            // profile folder are kept. Any failure on one file is ignored and the loop moves on to
            // the next file.
            DirectoryInfo destinationFolder = new DirectoryInfo(alarmSoundFolder);
            //copy
            foreach (FileInfo file in sourceFiles.GetFiles())
            {
                try
                {
                    // Concatenating the DirectoryInfo uses its ToString, which returns the path
                    // given to its constructor.
                    file.CopyTo((destinationFolder + "\\" + file.Name), false);
                }
                catch { }
            }
        }

        //load 
        public static bool LoadSettings()
        {
            //read xml file with opened settings
            if (!File.Exists(xmlNoteFile))
                return false;

            // Any exception, such as text that is not a bool, an unknown culture name or an empty
            // hotkey element, returns false and skips the notes. Settings already assigned before
            // the failure keep their new values.
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, no external DTD or entity is fetched while the file is loaded.
                doc.XmlResolver = null;

                doc.Load(xmlNoteFile);

                // Only the "main" element is read here. The "note" siblings are read by
                // LoadNoteList, which loads the same file again.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node.Name == "main")
                    {
                        foreach (XmlNode child in node)
                        {
                            // Unknown element names are ignored, so the elements may come in any
                            // order and extra ones do no harm.
                            switch (child.Name)
                            {
                                case "hide_notes":
                                    // The file stores the inverse flag "hide_notes", so it is
                                    // negated here. ClosePelleMex writes !showNotes and keeps
                                    // the two in step.
                                    showNotes = !(Convert.ToBoolean(child.InnerText));
                                    break;
                                case "animate_windows":
                                    animateWindow = Convert.ToBoolean(child.InnerText);
                                    break;
                                case "show_baloon":
                                    showBalloon = Convert.ToBoolean(child.InnerText);
                                    break;
                                case "play_sound":
                                    playSound = Convert.ToBoolean(child.InnerText);
                                    break;
                                case "check_missed_event":
                                    MissedEvent = Convert.ToBoolean(child.InnerText);
                                    break;
                                case "stick_to_edge":
                                    stickToEdge = Convert.ToBoolean(child.InnerText);
                                    break;
                                case "check_update":
                                    checkUpdate = Convert.ToBoolean(child.InnerText);
                                    break;
                                case "alarm_file":
                                    alarmSoundFile = child.InnerText;
                                    break;
                                case "reg_status":
                                    regStatus = Convert.ToBoolean(child.InnerText);
                                    break;
                                case "hot_keys":
                                    hotKey = Convert.ToBoolean(child.InnerText);
                                    break;
                                case "show_ctrl_hotkey":
                                    // The modifier is stored as the integer value of the enum and
                                    // cast back without any range check.
                                    showHotKeyCode.ModifierKey = (KeyModifiers)Convert.ToInt32(child.InnerText);
                                    break;
                                case "show_hotkey":
                                    // Reads only the first character of the stored text and casts
                                    // its code to Keys. A key saved by ClosePelleMex as "S"
                                    // reads back as 'S' (83), which equals Keys.S, so letter keys
                                    // round-trip. Multi-character names such as "F5" come back as
                                    // 'F' alone.
                                    showHotKeyCode.Key = (Keys)child.InnerText[0];
                                    break;
                                case "new_ctrl_hotkey":
                                    newHotKeyCode.ModifierKey = (KeyModifiers)Convert.ToInt32(child.InnerText);
                                    break;
                                case "new_hotkey":
                                    newHotKeyCode.Key = (Keys)child.InnerText[0];
                                    break;
                                // The version is part of the element name, so a file saved by
                                // another version does not match this case, and firstStart keeps
                                // its default of true.
                                case "first_start_v1.20.12":
                                    firstStart = Convert.ToBoolean(child.InnerText);
                                    break;
                                case "lang":
                                    lang = child.InnerText;
                                    // The stored culture also drives Convert parsing of dates and
                                    // numbers in LoadNoteList. Notes are written in the same
                                    // culture in ClosePelleMex, so the two must stay in step.
                                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(lang);
                                    break;
                                case "creation_string_format":
                                    // An integer outside the enum's named values still casts and
                                    // gives an unnamed enum value.
                                    CreationStringFormat = (DateStringStyle)(Convert.ToInt32(child.InnerText));
                                    break;
                                case "alarm_string_format":
                                    AlarmStringFormat = (DateStringStyle)(Convert.ToInt32(child.InnerText));
                                    break;
                                default:
                                    break;
                            }//end switch
                        }

                    }
                }
            }
            catch
            {
                return false;
            }
            // The notes are loaded only after the settings parsed, so LoadSettings returns the
            // result of LoadNoteList.
            return LoadNoteList(Notes.NoteListName.Real);

        }

        //save on exit
        public static void ClosePelleMex()
        {
            // Numbers and dates below are written with ToString in this culture, the same culture
            // LoadSettings sets before LoadNoteList parses them. For example, a font size of 8.25
            // is written as "8,25" under a culture that uses a comma, and it is read back the same
            // way.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(lang);
            //save 
            XmlWriterSettings XWS = new XmlWriterSettings();
            XWS.Indent = true;
            XWS.NewLineOnAttributes = true;
            XWS.Encoding = System.Text.Encoding.UTF8;
            // Create replaces the whole file, so settings and the Real list are rewritten together
            // at each exit.
            XmlWriter XmlTW = XmlWriter.Create(xmlNoteFile, XWS);

            //parth for XML
            XmlTW.WriteStartDocument();
            XmlTW.WriteStartElement("pellemex");

            //main setting
            XmlTW.WriteStartElement("main");
            
            XmlTW.WriteElementString("hide_notes", (!showNotes).ToString());
            XmlTW.WriteElementString("animate_windows", animateWindow.ToString());
            XmlTW.WriteElementString("show_baloon", showBalloon.ToString());
            XmlTW.WriteElementString("play_sound", playSound.ToString());
            XmlTW.WriteElementString("check_missed_event", MissedEvent.ToString());
            XmlTW.WriteElementString("stick_to_edge", stickToEdge.ToString());
            XmlTW.WriteElementString("check_update", checkUpdate.ToString());
            XmlTW.WriteElementString("alarm_file", alarmSoundFile);
            //check info
            if (RegApp != null)
                regStatus = RegApp.lastResult;
            // When the registration copy ran in this session, its last result replaces the loaded
            // value before it is saved.
            XmlTW.WriteElementString("reg_status", regStatus.ToString());
            XmlTW.WriteElementString("hot_keys", hotKey.ToString());
            XmlTW.WriteElementString("show_ctrl_hotkey", ((int)showHotKeyCode.ModifierKey).ToString());
            // Keys.ToString writes the enum name, such as "S". LoadSettings reads back only its
            // first character.
            XmlTW.WriteElementString("show_hotkey", showHotKeyCode.Key.ToString());
            XmlTW.WriteElementString("new_ctrl_hotkey", ((int)newHotKeyCode.ModifierKey).ToString());
            XmlTW.WriteElementString("new_hotkey", newHotKeyCode.Key.ToString());
            // Main has already cleared firstStart, so false is written here in normal use.
            XmlTW.WriteElementString("first_start_v1.20.12", firstStart.ToString());
            XmlTW.WriteElementString("lang", lang);
            XmlTW.WriteElementString("creation_string_format", ((int)CreationStringFormat).ToString());
            XmlTW.WriteElementString("alarm_string_format", ((int)AlarmStringFormat).ToString());
            

            XmlTW.WriteEndElement();

            //notes
            SaveListToXml(Notes.NoteListName.Real, XmlTW);

            // Closes the root "pellemex" element. The notes were written inside it as siblings of
            // "main", which is where LoadNoteList looks for them.
            XmlTW.WriteEndElement();

            XmlTW.WriteEndDocument();

            // Close flushes the writer. The file is complete only after this call.
            XmlTW.Close();


            //hide tray icon
            ContextMenu.Dispose();
            // Disposing the NotifyIcon removes it from the tray.
            TrayIcon.Dispose();
            // Closing the mutex lets a new instance start even while this process is still
            // shutting down.
            appMutex.Close();
            
            // Releases both hotkeys before the loop ends.
            HotKeyUnRegistration();
            
            // TrayMenuClick_Exit calls Application.Exit again after this. The repeated call only
            // asks the message loop to end again.
            Application.Exit();
        }

        //load one note list
        public static bool LoadNoteList(Notes.NoteListName listName)
        {
            string fileName;
            // The Real list shares its file with the settings. The recycle list has a file of its
            // own.
            if (listName == Notes.NoteListName.Recycle) fileName = xmlRecycleFile;
            else fileName = xmlNoteFile;

            if (!File.Exists(fileName))
                return false;

            // Any exception returns false, and notes added to the list before the failure stay in
            // it.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                doc.Load(fileName);

                // Only "note" children of the root are read, so the "main" element is skipped.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node.Name == "note")
                    {
                        // Each note starts from a fresh Date and from the Note defaults. Elements
                        // missing from the file leave those defaults in place.
                        Planner.Date date = new Planner.Date();

                        Note addNote = new Note();
                        FontStyle fontStyle = FontStyle.Regular;
                        double fontSize = 0;
                        string fontName = string.Empty;

                        // The id attribute is required. If it is missing, GetNamedItem gives null,
                        // and the exception ends the load through the catch block.
                        addNote.id = Convert.ToInt32(node.Attributes.GetNamedItem("id").Value);
                        // Получаем все дочерние ноды
                        foreach (XmlNode child in node)
                        {
                            switch (child.Name)//имя ноды
                            {
                                case "text":
                                    addNote.NoteText = child.InnerText;
                                    break;
                                case "color":
                                    // Win32 color values are 0x00BBGGRR with no alpha, so pure red
                                    // is stored as 255 and any transparency is lost.
                                    addNote.NoteColor = ColorTranslator.FromWin32(Convert.ToInt32(child.InnerText));//win32 color
                                    break;
                                case "text_color":
                                    addNote.NoteTextColor = ColorTranslator.FromWin32(Convert.ToInt32(child.InnerText));//win32 color
                                    break;
                                case "position_x":
                                    addNote.Left = Convert.ToInt32(child.InnerText);
                                    break;
                                case "position_y":
                                    addNote.Top = Convert.ToInt32(child.InnerText);
                                    break;
                                case "width":
                                    addNote.Width = Convert.ToInt32(child.InnerText);
                                    break;
                                case "height":
                                    addNote.Height = Convert.ToInt32(child.InnerText);
                                    break;
                                case "font_style":
                                    fontStyle = (FontStyle)Convert.ToInt32(child.InnerText);
                                    break;
                                case "font_size":
                                    // Parsed in the thread's current culture, which LoadSettings
                                    // set from the stored language before this call.
                                    fontSize = Convert.ToDouble(child.InnerText);
                                    break;
                                case "font_name":
                                    fontName = child.InnerText;
                                    break;
                                case "creation_date":
                                    addNote.CreationDate = Convert.ToDateTime(child.InnerText);
                                    break;
                                //planner
                                case "planner_repeat_mode":
                                    date.Mode = (Planner.RepeatMode)Convert.ToInt32(child.InnerText);
                                    break;
                                case "planner_datetime":
                                    date.StartDate = Convert.ToDateTime(child.InnerText);
                                    break;
                                case "planner_daysofweek":
                                    date.DaysOfWeek = child.InnerText;
                                    break;
                                case "planner_daysofmonth":
                                    date.DaysOfMonth = child.InnerText;
                                    break;
                                case "planner_last_event":
                                    date.LastEventDate = Convert.ToDateTime(child.InnerText);
                                    break;
                                case "planner_creation_event":
                                    date.CreationEventDate = Convert.ToDateTime(child.InnerText);
                                    break;
                                case "removed_date":
                                    addNote.RemovedDate = Convert.ToDateTime(child.InnerText);
                                    break;
                            }
                        }

                        // The font is built after all children are read, so its three elements may
                        // appear in any order. The Font constructor needs a size greater than
                        // zero, so a note with no font_size makes the load return false.
                        addNote.NoteFont = new Font(fontName, (float)fontSize, fontStyle);
                        addNote.DateEvent = date;

                        // Each note is added as soon as it is parsed, not in a batch at the end.
                        NoteBox.AddNoteToList(listName, addNote);
                    }
                }

                // A file that contains no notes still returns true.
                return true;
            }
            catch
            {
                return false;
            }
            
        }

        public static void SaveRecycleList()
        {
            //save
            XmlWriterSettings XWS = new XmlWriterSettings();
            XWS.Indent = true;
            XWS.NewLineOnAttributes = true;
            XWS.Encoding = System.Text.Encoding.UTF8;
            // Writes a document whose root holds only the recycle notes, with no "main" element.
            XmlWriter XmlTW = XmlWriter.Create(xmlRecycleFile, XWS);

            //parth for XML
            XmlTW.WriteStartDocument();
            XmlTW.WriteStartElement("pellemex");

            //notes
            SaveListToXml(Notes.NoteListName.Recycle, XmlTW);

            XmlTW.WriteEndElement();

            XmlTW.WriteEndDocument();

            XmlTW.Close();
        }


        //сохраняем в XML один список
        public static void SaveListToXml(Notes.NoteListName listName, XmlWriter XmlTW)
        {
            // Walks the list with the same cursor pair used in Main. Each element name written
            // here matches a case in LoadNoteList.
            Note tmpNote = NoteBox.GetFirstNote(listName);

            while (tmpNote != null)
            {
                XmlTW.WriteStartElement("note");

                // The id is saved as an attribute, which LoadNoteList requires on every note.
                XmlTW.WriteAttributeString("id", tmpNote.id.ToString());

                XmlTW.WriteElementString("text", tmpNote.NoteText);
                XmlTW.WriteElementString("color", ColorTranslator.ToWin32(tmpNote.NoteColor).ToString());
                XmlTW.WriteElementString("text_color", ColorTranslator.ToWin32(tmpNote.NoteTextColor).ToString());

                XmlTW.WriteElementString("position_x", tmpNote.Left.ToString());
                XmlTW.WriteElementString("position_y", tmpNote.Top.ToString());
                XmlTW.WriteElementString("width", tmpNote.Width.ToString());
                XmlTW.WriteElementString("height", tmpNote.Height.ToString());
                XmlTW.WriteElementString("font_style", ((int)tmpNote.NoteFont.Style).ToString());
                // Saved in points, and LoadNoteList passes it to the Font constructor, which uses
                // points by default. For example, a 10 pt font is saved as "10" and rebuilt as
                // size 10.
                XmlTW.WriteElementString("font_size", tmpNote.NoteFont.SizeInPoints.ToString());
                XmlTW.WriteElementString("font_name", tmpNote.NoteFont.FontFamily.Name);
                // DateTime.ToString uses the thread's current culture, so this text parses back
                // only under a matching culture.
                XmlTW.WriteElementString("creation_date", tmpNote.CreationDate.ToString());
                XmlTW.WriteElementString("removed_date", tmpNote.RemovedDate.ToString());

                //planner
                Planner.Date date = tmpNote.DateEvent;
                XmlTW.WriteElementString("planner_repeat_mode", ((int)date.Mode).ToString());

                XmlTW.WriteElementString("planner_datetime", date.StartDate.ToString());
                XmlTW.WriteElementString("planner_daysofweek", date.DaysOfWeek);
                XmlTW.WriteElementString("planner_daysofmonth", date.DaysOfMonth);
                XmlTW.WriteElementString("planner_last_event", date.LastEventDate.ToString());
                XmlTW.WriteElementString("planner_creation_event", date.CreationEventDate.ToString());

                XmlTW.WriteEndElement();

                tmpNote = NoteBox.GetNextNote(listName);
            }
        }

        #endregion

        #region language
        //resource manage
        public static string GetStringFromResource(string stringID)
        {
            // The UI culture is reset from lang on every call, so lookups follow the current
            // language setting even after it changes.
            SetLanguage();

            // A new ResourceManager is created on each call. GetString returns null when the ID is
            // missing.
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager("Pellemex.Resources.PellemexStrings", typeof(Program).Assembly);
            return resources.GetString(stringID);
        }

        public static void SetLanguage()
        {
            // new CultureInfo throws when lang is not a known culture name.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
        }

        #endregion

        #region tray menu click
        private static void TrayMenuClick_Hidden(object sender, EventArgs e)
        {
            ShowAllNotes();
        }

        //show all notes
        static private void ShowAllNotes()
        {
            // Flips the flag and sets NoteBox.Hide to its inverse. The menu item then offers the
            // opposite action.
            showNotes = !(showNotes);
            NoteBox.Hide = !(showNotes);

            if (showNotes)
            {
                ContextMenu.Items[0].Text = GetStringFromResource("TMItemHide");
                ContextMenu.Items[0].Image = Properties.Resources.img_hide;
            }
            else
            {
                ContextMenu.Items[0].Text = GetStringFromResource("TMItemShow");
                ContextMenu.Items[0].Image = Properties.Resources.img_show;
            }
        }

        private static void TrayMenuClick_Exit(object sender, EventArgs e)
        {
            // ClosePelleMex already calls Application.Exit.
            ClosePelleMex();
            Application.Exit();
        }

        //property
        private static void TrayMenuClick_Property(object sender, EventArgs e)
        {
            // ShowDialog is modal, so the tray menu cannot be used until the dialog closes.
            SettingsDialog settingsDialog = new SettingsDialog();

            settingsDialog.ShowDialog();
        }

        //recycle bin
        private static void TrayMenuClick_Recycle(object sender, EventArgs e)
        {
            NoteBox.OpenRecycleDialog();
        }
        //run autorun
        public static bool AutoRun
        {
            get
            {

                // CreateSubKey opens the current user's Run key, creating it when it is absent.
                // The getter returns true when a value named Pellemex exists, whatever path it
                // holds.
                RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                if (key != null)
                {

                    if (key.GetValue("Pellemex") == null)
                        return false;

                    else
                        return true;

                }
                else return false;

            }

            set
            {

                RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                if (value)
                {
                    //add autorun
                    if (key != null)
                    {
                        // Points autorun at the executable in the folder this instance started
                        // from.
                        string s = appFolder + "\\Pellemex.exe";
                        key.SetValue("Pellemex", s);
                        
                    }

                }
                else
                {
                    //deltete autorun
                    if (key != null)
                    {
                        // Passing false means no exception is thrown when the value is already
                        // absent.
                        key.DeleteValue("Pellemex", false);
                    }

                }

            }

        }


        //about form 
        private static void TrayMenuClick_About(object sender, EventArgs e)
        {
            AboutDialog about = new AboutDialog();
            about.ShowDialog();
        }

        #endregion

        #region Registration HotKey

        public static void HotKeyRegistration()
        {
            HotKeyUnRegistration();

            //create show hotkey
            showNoteHotKey = new HotKey.HotKey();
            // HotKeyUnRegistration runs first, so repeated calls replace the old hotkeys. The keys
            // come from the current codes, so a new combination takes effect on the next call.
            showNoteHotKey.KeyModifier = showHotKeyCode.ModifierKey;
            showNoteHotKey.Key = showHotKeyCode.Key;
            showNoteHotKey.HotKeyPressed += new KeyEventHandler(showNoteHotKey_HotKeyPressed);
            
            //create show new note hotket
            newNoteHotKey = new HotKey.HotKey();
            newNoteHotKey.KeyModifier = newHotKeyCode.ModifierKey;
            newNoteHotKey.Key = newHotKeyCode.Key;
            newNoteHotKey.HotKeyPressed += new KeyEventHandler(newNoteHotKey_HotKeyPressed);
        }

        public static void HotKeyUnRegistration()
        {
            // Each object is disposed and its field set to null, so calling this twice does
            // nothing the second time.
            if (showNoteHotKey != null)
            {
                showNoteHotKey.Dispose();
                showNoteHotKey = null;
            }

            if (newNoteHotKey != null)
            {
                newNoteHotKey.Dispose();
                newNoteHotKey = null;
            }
        }

        private static void showNoteHotKey_HotKeyPressed(object sender, KeyEventArgs e)
        {
            ShowAllNotes();
        }

        private static void newNoteHotKey_HotKeyPressed(object sender, KeyEventArgs e)
        {
            NoteBox.CreateNewNote();
        }

        #endregion

        #region On Exit
        /// <summary>
        /// Session ends event
        /// </summary>
        private static void SessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e)
        {
            //windows exit, save current note
            ClosePelleMex();
        }

        #endregion


        #region Update Info
        static void UpdateInfo_OnCheck(WebCheck.UpdateResult updateResult, string lastVer)
        {
            // Only a newer version produces a balloon. Other results are ignored without a
            // message. The balloon is shown from the UI thread.
            if (updateResult == WebCheck.UpdateResult.UPDATE_NEW)
            {
                // The text is built on the calling thread and then captured by the delegate posted
                // to the UI thread.
                string msg = GetStringFromResource("MsgUpdate1") + " (" + lastVer + ") " + GetStringFromResource("MsgUpdate2");
                uiContext.Post(delegate { ShowBalloonMsg(msg, ActionClick.OpenUrl); }, null);
            }
        }
        #endregion

        #region ShowBalloonTip
        //работа с иконкой в трее
        public static void ShowBalloonMsg(string msg, ActionClick actionOnClick)
        {
            // Stored before the balloon is shown. The tip timeout below is 600000 ms, which is ten
            // minutes.
            _actionOnClick = actionOnClick;
            //Показать окно
            TrayIcon.ShowBalloonTip(600000, "Pellemex", msg, ToolTipIcon.Info);
        }

        //mouse click on tray icon
        private static void TrayIcon_Click(object sender, MouseEventArgs e)
        {
            // A left click activates a note. Other buttons do nothing here.
            if (e.Button == MouseButtons.Left)
            {
                NoteBox.NoteActivate();
            }
        }

        //balloon Tip click
        private static void BalloonTip_Clicked(object sender, EventArgs e)
        {
            // The two checks are independent. Any other action value makes a click do nothing.
            if (_actionOnClick == ActionClick.StopAlarm)
                NoteBox.NoteAlarmStop();

            // Opens the program's site with the default handler for the link.
            if (_actionOnClick == ActionClick.OpenUrl)
            {
                System.Diagnostics.Process.Start("http://www.notes.example/pellemex");
            }
        }

        #endregion
    }
}
