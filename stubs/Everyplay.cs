// Stand-in for the Everyplay gameplay-recording SDK (not served by NuGet): each call records its
// state in a field that a caller can read. There is no camera or microphone here: video and audio
// recording support answer false unless the host sets them.
public class Everyplay {
	public enum FaceCamHeadsetMode { Portrait = 1, MircophoneOnly = 2 }
	public enum FaceCamPreviewOrigin { TopRight }

	public static bool videoRecordingSupported, audioRecordingSupported, recording, faceCamSessionRunning, faceCamAudioOnly;
	public static bool faceCamPreviewVisible, faceCamPreviewScaleRetina;
	public static FaceCamPreviewOrigin faceCamPreviewOrigin;

	public static bool FaceCamIsVideoRecordingSupported(){
		return videoRecordingSupported;
	}

	public static bool FaceCamIsAudioRecordingSupported(){
		return audioRecordingSupported;
	}

	public static void FaceCamSetAudioOnly(bool audioOnly){
		faceCamAudioOnly = audioOnly;
	}

	public static void FaceCamStartSession(){
		faceCamSessionRunning = true;
	}

	public static void FaceCamSetPreviewOrigin(FaceCamPreviewOrigin origin){
		faceCamPreviewOrigin = origin;
	}

	public static void FaceCamSetPreviewScaleRetina(bool scaleRetina){
		faceCamPreviewScaleRetina = scaleRetina;
	}

	public static void FaceCamSetPreviewVisible(bool visible){
		faceCamPreviewVisible = visible;
	}

	public static void StartRecording(){
		recording = true;
	}
}
