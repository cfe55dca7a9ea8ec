/*
 * Debug button that calls a static Android Java notification method with three test labels and 5,
 * then disposes the Java proxy.
 */
using UnityEngine;

public class TestGUI : MonoBehaviour
{
	private void OnGUI()
	{
		if (GUI.Button(new Rect(5f, 5f, 300f, 100f), "Send Notification in 5 seconds"))
		{
			using AndroidJavaObject notificador = new AndroidJavaObject("com.zeljkosassets.notifications.Notifier");
			notificador.CallStatic("sendNotification", new object[]
			{
				"Test Name",
				"Test Title",
				"Test Label",
				5
			});
		}
	}
}
