// The example's input commands: wait, press, drag, key, show, inspect.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		try
		{
			switch (words[0])
			{
			case "wait":
				Host.Run(Number(words[1]));
				break;
			case "press":
				Press(words[1], words.Length > 2 ? words[2] : null);
				break;
			case "drag":
				Drag(Number(words[1]), Number(words[2]));
				break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1]);
				Host.KeyDown(key);
				Host.Step();
				Host.KeyUp(key);
				Host.Step();
				break;
			case "show":
				Show();
				break;
			case "inspect":
				Inspect(words[1]);
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("error: " + (e.InnerException ?? e).Message);
		}
	}

	public static Component Find(string typeName)
	{
		foreach (GameObject go in Host.Objects.ToArray())
		{
			if (go != null && go.activeInHierarchy)
			{
				foreach (Component c in go.GetComponents<Component>())
				{
					if (c.GetType().Name == typeName)
					{
						return c;
					}
				}
			}
		}
		return null;
	}

	public static void Press(string target, string arg)
	{
		string[] parts = target.Split('.');
		Component c = Find(parts[0]);
		if (c == null)
		{
			Console.WriteLine("no active " + parts[0]);
			return;
		}
		MethodInfo method = c.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance);
		ParameterInfo[] parameters = method.GetParameters();
		object[] values = new object[parameters.Length];
		if (parameters.Length > 0)
		{
			Type type = parameters[0].ParameterType;
			if (type == typeof(GameObject))
			{
				values[0] = GameObject.Find(arg);
			}
			else
			{
				values[0] = Convert.ChangeType(Number(arg), type, CultureInfo.InvariantCulture);
			}
		}
		method.Invoke(c, values);
	}

	public static void Drag(float dx, float dy)
	{
		Vector3 position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
		Host.SetMouse(position, true);
		Host.Step();
		for (int i = 0; i < 5; i++)
		{
			position += new Vector3(dx / 5f, dy / 5f, 0f);
			Host.SetMouse(position, true);
			Host.Step();
		}
		Host.SetMouse(position, false);
		Host.Step();
	}

	public static void Show()
	{
		foreach (GameObject go in Host.Objects.ToArray())
		{
			if (go == null || !go.activeInHierarchy)
			{
				continue;
			}
			Text text = go.GetComponent<Text>();
			if (text != null)
			{
				Console.WriteLine(go.name + ": " + text.text);
			}
			TextMesh mesh = go.GetComponent<TextMesh>();
			if (mesh != null)
			{
				Console.WriteLine(go.name + ": " + mesh.text);
			}
			Image image = go.GetComponent<Image>();
			if (image != null)
			{
				Console.WriteLine(go.name + ": fill " + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture));
			}
		}
	}

	public static void Inspect(string typeName)
	{
		Component c = Find(typeName);
		if (c == null)
		{
			Console.WriteLine("no active " + typeName);
			return;
		}
		foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Console.WriteLine(typeName + "." + field.Name + " = " + field.GetValue(c));
		}
	}

	private static float Number(string value)
	{
		return float.Parse(value, CultureInfo.InvariantCulture);
	}
}
