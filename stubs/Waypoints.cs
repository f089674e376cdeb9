// Stand-in for the waypoint-walker plug-in (WaypointManager, PathManager, iMove, MessageOptions): a path is an object's children in order; a walker goes from where it is to each waypoint at its speed and, on reaching one, sends that waypoint's messages to its own object.
using System.Collections.Generic;
using UnityEngine;

public sealed class PathManager
{
	public Transform[] waypoints;
}

public static class WaypointManager
{
	public static readonly Dictionary<string, PathManager> Paths = new Dictionary<string, PathManager>();

	/// <summary>Registers the object's children, in order, as a path under the object's name.</summary>
	public static void AddPath(GameObject path)
	{
		var waypoints = new Transform[path.transform.childCount];
		for (int i = 0; i < waypoints.Length; i++) waypoints[i] = path.transform.GetChild(i);
		Paths[path.name] = new PathManager { waypoints = waypoints };
	}
}

public sealed class MessageOptions
{
	public List<string> message = new List<string>();
}

public sealed class iMove : MonoBehaviour
{
	/// <summary>Units a second.</summary>
	public float speed = 10;
	PathManager path;
	List<MessageOptions> options = new List<MessageOptions>();
	int next;

	/// <summary>Starts the walk to the path's first waypoint and on along the rest, stopping at the last.</summary>
	public void SetPath(PathManager newPath)
	{
		path = newPath;
		next = 0;
		options = new List<MessageOptions>();
	}

	/// <summary>That waypoint's messages, with room for the slot.</summary>
	public MessageOptions GetMessageOption(int waypoint, int slot)
	{
		while (options.Count <= waypoint) options.Add(new MessageOptions());
		var option = options[waypoint];
		while (option.message.Count <= slot) option.message.Add("");
		return option;
	}

	void Update()
	{
		float step = speed * Time.deltaTime;
		while (path != null && next < path.waypoints.Length)
		{
			var target = path.waypoints[next].position;
			var gap = target - transform.position;
			if (gap.magnitude > step)
			{
				transform.position = transform.position + gap * (step / gap.magnitude);
				return;
			}
			transform.position = target;
			step -= gap.magnitude;
			if (next < options.Count)
			{
				foreach (var message in options[next].message.ToArray())
				{
					if (message != "") gameObject.SendMessage(message);
				}
			}
			next++;
		}
	}
}
