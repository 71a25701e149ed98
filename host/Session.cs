using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	/// <summary>
	/// Turns typed commands into the input the engine would deliver: clicks, drags and taps go to
	/// the handlers the scene wires to the named object, and each input is followed by one frame.
	/// </summary>
	public sealed class Session
	{
		public Session()
		{
			Engine.Reset();
			Scenes.Register();
			Engine.LoadFirstScene("MainMenu");
			Engine.Frame();
		}

		/// <summary>One frame after an input; when it loads a scene, one more lets the scene start.</summary>
		static void Step()
		{
			int loads = Engine.LoadCount;
			Engine.Frame();
			if (Engine.LoadCount != loads)
				Engine.Frame();
		}

		public void Execute(string line)
		{
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
				return;
			float seconds;
			switch (words[0])
			{
				case "click":
				case "tap":
					if (words.Length == 2)
					{
						Press(words[1], words[0] == "click");
						return;
					}
					break;
				case "drag":
					if (words.Length >= 3)
					{
						Drag(words);
						return;
					}
					break;
				case "send":
					if (words.Length >= 3)
					{
						Send(words[1], words[2], words.Skip(3).ToArray());
						return;
					}
					break;
				case "wait":
					if (words.Length == 2 && Number(words[1], out seconds))
					{
						Engine.Run(seconds);
						return;
					}
					break;
				case "show":
					if (words.Length == 2)
					{
						Show(words[1]);
						return;
					}
					break;
			}
			Engine.Log("cannot carry out: " + line.Trim());
		}

		/// <summary>Sends OnApplicationQuit to every script, as the engine does when it stops.</summary>
		public void Quit()
		{
			foreach (GameObject item in Engine.Objects.ToArray())
				if (item.activeInHierarchy)
					foreach (Component script in Scripts(item))
						Engine.SendMessage(script, "OnApplicationQuit", new object[0]);
		}

		GameObject Find(string name)
		{
			GameObject found = Engine.FindAny(name);
			if (found == null)
				Engine.Log("no object named " + name);
			return found;
		}

		Action Handler(GameObject target, Func<Wiring, Action> pick, string what)
		{
			Wiring wiring;
			Action handler = Scenes.wiring.TryGetValue(target, out wiring) ? pick(wiring) : null;
			if (handler == null)
				Engine.Log(target.name + " has no " + what + " handler");
			return handler;
		}

		/// <summary>
		/// The object named, where the event system would reach it: it is active and its Image, where
		/// it has one, is enabled; for a click, its Button, where it has one, is interactable.
		/// </summary>
		GameObject Reach(string name, bool click)
		{
			GameObject target = Find(name);
			if (target == null)
				return null;
			Image image = target.GetComponent<Image>();
			Button button = target.GetComponent<Button>();
			string refusal = !target.activeInHierarchy ? " is inactive" : image != null && !image.enabled ? " is hidden" : click && button != null && !button.interactable ? " is not interactable" : null;
			if (refusal != null)
				Engine.Log(target.name + refusal);
			return refusal == null ? target : null;
		}

		void Press(string name, bool click)
		{
			GameObject target = Reach(name, click);
			Action handler = target == null ? null : Handler(target, click ? (Func<Wiring, Action>)(wiring => wiring.click) : wiring => wiring.down, "press");
			if (handler == null)
				return;
			Engine.Guard(handler);
			Step();
		}

		/// <summary>
		/// drag NAME TARGET [N]: press on NAME, move onto TARGET (and off and back, N passes in all).
		/// drag NAME DX DY [STEPS]: press on NAME and move the pointer by DX, DY in STEPS frames.
		/// The first move is on the pressed point; each move is a frame, and so is the release.
		/// </summary>
		void Drag(string[] words)
		{
			GameObject dragged = Reach(words[1], false);
			if (dragged == null)
				return;
			Action onDrag = Handler(dragged, wiring => wiring.drag, "drag");
			if (onDrag == null)
				return;
			Wiring wiring = Scenes.wiring[dragged];
			Vector3 start = dragged.transform.position;
			float dx, dy;
			List<Vector3> moves = new List<Vector3>();
			moves.Add(start);
			if (words.Length >= 4 && Number(words[2], out dx) && Number(words[3], out dy))
			{
				int steps = words.Length > 4 ? int.Parse(words[4]) : 1;
				for (int i = 1; i <= steps; i++)
					moves.Add(new Vector3(start.x + dx * i / steps, start.y + dy * i / steps, 0));
			}
			else
			{
				GameObject target = Find(words[2]);
				if (target == null)
					return;
				int passes = words.Length > 3 ? int.Parse(words[3]) : 1;
				for (int i = 0; i < passes; i++)
				{
					if (i > 0)
						moves.Add(start);
					moves.Add(target.transform.position);
				}
			}
			Engine.SetPointer(start.x, start.y);
			if (wiring.begin != null)
				Engine.Guard(wiring.begin);
			foreach (Vector3 point in moves)
			{
				Engine.SetPointer(point.x, point.y);
				Engine.Guard(onDrag);
				Step();
			}
			if (wiring.end != null)
				Engine.Guard(wiring.end);
			Step();
		}

		static bool Number(string word, out float value)
		{
			return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		}

		/// <summary>A message to the scripts on NAME, as an animation event or a particle system sends it.</summary>
		void Send(string name, string method, string[] arguments)
		{
			GameObject target = Find(name);
			if (target == null)
				return;
			bool delivered = false;
			foreach (Component script in Scripts(target))
			{
				MethodInfo info = Engine.FindMethod(script.GetType(), method, arguments.Length);
				if (info == null)
					continue;
				object[] args = new object[arguments.Length];
				for (int i = 0; i < args.Length; i++)
				{
					Type type = info.GetParameters()[i].ParameterType;
					if (typeof(GameObject) == type || typeof(Component).IsAssignableFrom(type))
					{
						GameObject found = Find(arguments[i]);
						if (found == null)
							return;
						args[i] = type == typeof(GameObject) ? (object)found : found.transform;
					}
					else
						args[i] = Convert.ChangeType(arguments[i], type, CultureInfo.InvariantCulture);
				}
				delivered |= Engine.SendMessage(script, method, args);
			}
			if (!delivered)
				Engine.Log("no script on " + name + " takes " + method);
			Step();
		}

		static IEnumerable<Component> Scripts(GameObject target)
		{
			return Engine.Components(target).Where(component => component is MonoBehaviour && !(component is UITweener) && !(component is iTween));
		}

		void Show(string name)
		{
			if (name == "prefs")
			{
				Engine.Log("prefs: " + string.Join(", ", Engine.Prefs.Select(pair => pair.Key + "=" + pair.Value)));
				return;
			}
			if (name == "StaticVariables")
			{
				Engine.Log("StaticVariables: " + string.Join(", ", typeof(StaticVariables).GetFields(BindingFlags.Public | BindingFlags.Static).Select(field => field.Name + "=" + Text(field.GetValue(null)))));
				return;
			}
			GameObject target = Find(name);
			if (target != null)
				Engine.Log(Describe(target));
		}

		/// <summary>One line of an object's state: active, tag, position and what its components hold.</summary>
		public static string Describe(GameObject target)
		{
			Transform transform = target.transform;
			List<string> parts = new List<string> { target.activeInHierarchy ? "active" : "inactive", "tag " + target.tag, "pos " + transform.localPosition };
			if (transform.localScale.x != 1 || transform.localScale.y != 1)
				parts.Add("scale " + (Vector2)transform.localScale);
			if (transform.localRotation.eulerAngles.z != 0)
				parts.Add("rotation " + Text(transform.localRotation.eulerAngles.z));
			foreach (Component component in Engine.Components(target))
				parts.Add(Describe(component));
			return target.name + ": " + string.Join("; ", parts.Where(part => part != null));
		}

		static string Describe(Component component)
		{
			string state = component is Behaviour ? (((Behaviour)component).enabled ? "on" : "off") : null;
			Image image = component as Image;
			if (image != null)
				return "image " + state + " " + (image.sprite == null ? "-" : image.sprite.name) + (image.alpha != 1 ? " alpha " + Text(image.alpha) : "");
			if (component is Button)
				return ((Button)component).interactable ? "button interactable" : "button not interactable";
			if (component is UnityEngine.UI.Text)
				return "text " + state + " '" + ((UnityEngine.UI.Text)component).text + "'";
			AudioSource audio = component as AudioSource;
			if (audio != null)
				return "audio " + (audio.isPlaying ? "playing" : "stopped") + ", last clip " + (audio.lastPlayed == null ? "-" : audio.lastPlayed.name);
			if (component is ParticleSystem)
				return "particles " + (((ParticleSystem)component).isPlaying ? "playing" : "stopped");
			if (component is SkinnedMeshRenderer)
				return "blend " + string.Join(" ", ((SkinnedMeshRenderer)component).blendShapeWeights.Select(pair => pair.Key + ":" + Text(pair.Value)));
			if (component is Animation)
				return "animation " + (((Animation)component).lastPlayed ?? "-");
			if (component is Collider2D)
				return "collider " + state;
			UITweener tween = component as UITweener;
			if (tween != null)
			{
				FieldInfo from = tween.GetType().GetField("from"), to = tween.GetType().GetField("to");
				return tween.GetType().Name + " " + state + " " + from.GetValue(tween) + " to " + to.GetValue(tween) + (tween.style == UITweener.Style.PingPong ? " ping-pong" : "");
			}
			if (component is Transform)
				return null;
			return component.GetType().Name;
		}

		static string Text(object value)
		{
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
