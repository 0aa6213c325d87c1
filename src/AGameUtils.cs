/*
 * Opens a mail draft to feedbackMail with the subject Feedback.
 */
using UnityEngine;

public class AGameUtils {
	public static string feedbackMail = "feedback@example.com";

	public static void SendFeedbackMail () {
		Application.OpenURL("mailto:" + feedbackMail + "?subject=Feedback");
	}
}
