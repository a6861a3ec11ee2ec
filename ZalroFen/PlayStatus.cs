/*
 * Modes that TourManager switches between; Stopped is its starting state.
 */
namespace ZalroFen {
  public enum PlayStatus {
    Stopped,
    Playing,
    Recording,
    RecordingMovie
  } ;
}
