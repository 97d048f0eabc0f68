/*
 * Builds a context menu strip of seven public menu items in a fixed order, split into four groups
 * by three separators, with the first item drawn bold at 125 by 24.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Pellemex
{    
    class ContextMenu:ContextMenuStrip 
    {        
        /// <summary>
        /// The constructor sets no caption or Click handler on any item, so text and actions must
        /// be assigned through these public fields by whoever owns the menu.
        /// </summary>
        public ToolStripMenuItem miNewNote;        
        public ToolStripMenuItem miTask;
        public ToolStripMenuItem miEvent;
        public ToolStripMenuItem miShowToolButton;
        public ToolStripMenuItem miHidePanel;
        public ToolStripMenuItem miSettings;
        public ToolStripMenuItem miExit;

        public ContextMenu()
        {
            miNewNote = new ToolStripMenuItem();
            // A new Font built from the item's current one keeps its family and size and only
            // switches the style to bold.
            miNewNote.Font = new Font(miNewNote.Font, FontStyle.Bold);
            miNewNote.Size = new Size(125, 24);

            miTask = new ToolStripMenuItem();
            miEvent = new ToolStripMenuItem();
            miShowToolButton = new ToolStripMenuItem();
            miHidePanel = new ToolStripMenuItem();
            miSettings = new ToolStripMenuItem();
            miExit = new ToolStripMenuItem();

            Items.Add(miNewNote);
            Items.Add(new ToolStripSeparator());
            Items.Add(miTask);
            Items.Add(miEvent);
            Items.Add(new ToolStripSeparator());
            Items.Add(miShowToolButton);
            Items.Add(miHidePanel);
            Items.Add(new ToolStripSeparator());
            Items.Add(miSettings);
            Items.Add(new ToolStripSeparator());
            Items.Add(miExit);
        }        
    }
}
