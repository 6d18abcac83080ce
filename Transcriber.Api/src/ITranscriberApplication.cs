/*
 * Holds the host's source and destination text, each readable and writable as plain text and as
 * RTF.
 */
namespace Transcriber.Api
{
    public interface ITranscriberApplication
    {
        string SourceText { get; set; }
        string DestinationText { get; set; }

        string SourceRtf { get; set; }
        string DestinationRtf { get; set; }
    }
}
