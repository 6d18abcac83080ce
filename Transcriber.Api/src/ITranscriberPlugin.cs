/*
 * Sets out what a plugin supplies: a name, a text transformation, a settings form and context-menu
 * items for the source and destination panes, and disposal through IDisposable.
 */
using System;
using System.Windows.Forms;

namespace Transcriber.Api
{
    public interface ITranscriberPlugin : IDisposable
    {
        string Name { get; }

        ITranscriberApplication Transcriber { get; }

        string Transcribe(string text);

        Form GetSettingsDialog();

        ToolStripItem[] GetDestinationContextMenuItems();

        ToolStripItem[] GetSourceContextMenuItems();    
    }
}
