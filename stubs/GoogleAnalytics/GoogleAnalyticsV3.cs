// Stand-in for the Google Analytics plugin, not the plugin: each hit is logged instead of sent.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void LogScreen(string title)
	{
		Motor.escribir("[Analytics] screen: " + title);
	}

	public void LogEvent(EventHitBuilder builder)
	{
		Motor.escribir("[Analytics] event: " + builder.categoria + " / " + builder.accion);
	}
}

public class EventHitBuilder
{
	internal string categoria;
	internal string accion;

	public EventHitBuilder SetEventCategory(string eventCategory)
	{
		categoria = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction)
	{
		accion = eventAction;
		return this;
	}
}
