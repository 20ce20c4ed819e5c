using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's start: plays the engine's part. Reads one command a line from standard input
/// (see README.md) and runs the loaded scene's frames on the engine stand-in.
/// </summary>
public static class Program
{
    static bool quit;
    static readonly Assembly game = typeof(Wallet).Assembly;

    public static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Application.quitting += () => quit = true;
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
            if (words.Length == 0) continue;
            try
            {
                Run(words[0], words.Skip(1).ToArray());
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException t) e = t.InnerException;
                Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
            }
        }
    }

    static void Run(string command, string[] args)
    {
        switch (command)
        {
            case "scene":
                Engine.Load(args[0] == "menu" ? Scenes.Menu : args[0] == "race" ? Scenes.Race : throw new ArgumentException("no scene '" + args[0] + "': menu or race"));
                break;
            case "call":
                Call(args[0], args.Skip(1).ToArray());
                break;
            case "slide":
                Find(args[0]).GetComponent<Slider>().value = float.Parse(args[1]);
                break;
            case "press":
                Input.Press(Enum.Parse<KeyCode>(args[0], true));
                Engine.Frame();
                break;
            case "release":
                Input.Release(Enum.Parse<KeyCode>(args[0], true));
                Engine.Frame();
                break;
            case "touch":
                Input.TouchAt(float.Parse(args[0]), float.Parse(args[1]));
                Engine.Frame();
                break;
            case "contact":
                Engine.Contact(Find(args[0]), Find(args[1]));
                break;
            case "set":
                SetStatic(args[0], args[1]);
                break;
            case "wait":
                Engine.Run(float.Parse(args[0]));
                break;
            case "show":
                Console.WriteLine(Show(args[0]));
                break;
            default:
                throw new ArgumentException("unknown command '" + command + "'");
        }
    }

    static GameObject Find(string name)
    {
        return GameObject.Find(name) ?? throw new ArgumentException("no active object '" + name + "'");
    }

    // A UI event calls a public method of one of OBJECT's scripts; TYPE.METHOD asks a static
    // question of the game's code and prints the answer.
    static void Call(string target, string[] args)
    {
        var go = GameObject.Find(target);
        if (go == null && target.Contains('.'))
        {
            var type = GameType(target);
            var query = type.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m => m.Name == Member(target) && m.GetParameters().Length == args.Length && m.ReturnType != typeof(void))
                ?? throw new ArgumentException("no static query " + target + " with " + args.Length + " arguments");
            Console.WriteLine(query.Invoke(null, Convert(query.GetParameters(), args)));
            return;
        }
        if (go == null) throw new ArgumentException("no active object '" + target + "'");
        foreach (var script in go.Components.OfType<MonoBehaviour>())
        {
            var method = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(m => m.Name == args.FirstOrDefault() && m.GetParameters().Length == args.Length - 1);
            if (method == null) continue;
            var result = method.Invoke(script, Convert(method.GetParameters(), args.Skip(1).ToArray()));
            if (method.ReturnType != typeof(void)) Console.WriteLine(result);
            return;
        }
        throw new ArgumentException("no method " + args.FirstOrDefault() + " with " + (args.Length - 1) + " arguments on '" + target + "'");
    }

    static object[] Convert(ParameterInfo[] parameters, string[] args)
    {
        return parameters.Select((p, i) => System.Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
    }

    // Only the game's own statics: the values that parts of the game outside this code set.
    static void SetStatic(string target, string value)
    {
        var (field, property) = Static(target, false);
        var type = field != null ? field.FieldType : property.PropertyType;
        var converted = System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        if (field != null) field.SetValue(null, converted);
        else property.SetValue(null, converted);
    }

    // TYPE.MEMBER: a public static field or property of the game's code (or, to show, of a stand-in).
    static (FieldInfo, PropertyInfo) Static(string target, bool standIns)
    {
        var type = GameType(target, standIns);
        var field = type.GetField(Member(target), BindingFlags.Public | BindingFlags.Static);
        var property = type.GetProperty(Member(target), BindingFlags.Public | BindingFlags.Static);
        if (field == null && property == null) throw new ArgumentException("no static " + target);
        return (field, property);
    }

    static Type GameType(string target, bool standIns = false)
    {
        var name = target.Substring(0, target.LastIndexOf('.'));
        var types = standIns ? game.GetTypes().Concat(typeof(Engine).Assembly.GetTypes()) : game.GetTypes();
        return types.FirstOrDefault(t => t.Name == name || t.FullName == name) ?? throw new ArgumentException("no type '" + name + "'");
    }

    static string Member(string target) => target.Substring(target.LastIndexOf('.') + 1);

    /// <summary>What the screen holds for an object (inactive ones too), or a static's value.</summary>
    public static string Show(string target)
    {
        var go = Engine.Objects.FirstOrDefault(o => o.name == target);
        if (go != null)
        {
            return go.name + ": active=" + go.activeInHierarchy + " tag=" + go.tag + " " + string.Join(" ", go.Components.Select(Describe).Where(d => d != ""));
        }
        if (!target.Contains('.')) throw new ArgumentException("no object '" + target + "'");
        var (field, property) = Static(target, true);
        return target + " = " + (field != null ? field.GetValue(null) : property.GetValue(null));
    }

    static string Describe(Component c)
    {
        switch (c)
        {
            case Transform t:
                return "position=" + t.position + " rotation=" + Signed(t.eulerAngles) + " scale=" + t.localScale + " children=[" + string.Join(", ", t.Children.Select(x => x.name)) + "]";
            case Text t:
                return "text=\"" + t.text + "\" color=" + t.color;
            case Image i:
                return "fill=" + i.fillAmount.ToString("0.###") + " sprite=" + (i.sprite == null ? "none" : i.sprite.name) + " color=" + i.color;
            case Slider s:
                return "value=" + s.value.ToString("0.###");
            case Rigidbody r:
                return "velocity=" + r.velocity + " speed=" + r.velocity.magnitude.ToString("0.##") + " centerOfMass=" + r.centerOfMass;
            case WheelCollider w:
                return "motorTorque=" + w.motorTorque.ToString("0.##") + " brakeTorque=" + w.brakeTorque.ToString("0.##") + " steerAngle=" + w.steerAngle.ToString("0.##");
            case AudioSource a:
                return "playing=" + a.isPlaying + " paused=" + a.paused + " volume=" + a.volume.ToString("0.###") + " pitch=" + a.pitch.ToString("0.###");
            case Animator a:
                return "state=" + (a.state == "" ? "none" : a.state);
            case ParticleSystem p:
                return "playing=" + p.isPlaying + " emitting=" + p.emission.enabled;
            case Renderer r:
                return "material=" + (r.material == null ? "none" : r.material.name);
            case MonoBehaviour m:
                return "[" + m.GetType().Name + "]";
            default:
                return "";
        }
    }

    // Angles as -180..180, so a needle at minus 100 degrees reads -100.
    static Vector3 Signed(Vector3 e)
    {
        float s(float a) => a > 180 ? a - 360 : a;
        return new Vector3(s(e.x), s(e.y), s(e.z));
    }
}
