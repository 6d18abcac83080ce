/*
 * Base class for plugins that keeps the host application passed to its constructor and reports the
 * runtime type name as the plugin name. It returns null for the settings dialog and both menu-item
 * arrays, so a subclass only has to implement Transcribe.
 */
using System.Windows.Forms;

namespace Transcriber.Api
{
    public abstract class TranscriberPlugin : Disposable, ITranscriberPlugin
    {
        private ITranscriberApplication mTranscriber;

        public ITranscriberApplication Transcriber
        {
            get { return mTranscriber; }
        }
        
        protected TranscriberPlugin(ITranscriberApplication transcriber)
        {
            mTranscriber = transcriber;
        }

        public virtual string Name
        { 
            // A subclass named SpellPlugin reports "SpellPlugin" unless it overrides Name;
            // ToString returns the same value.
            get { return GetType().Name; }
        }

        public abstract string Transcribe(string text);

        public virtual Form GetSettingsDialog()
        {
            return null;
        }

        public virtual ToolStripItem[] GetDestinationContextMenuItems()
        {
            return null;
        }

        public virtual ToolStripItem[] GetSourceContextMenuItems()
        {
            return null;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
