// Does the engine's part for the start and the tests: builds each scene from its script's public
// fields, runs frames of 1/20 s and takes typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The state it drives is static (Application, GameObject.all, the coroutine list, Input,
/// CF2Input), so a new Engine starts over at scene 0 but leaves PlayerPrefs and Time.timeScale as
/// they were.
/// </summary>
public class Engine {
	// The scenes in build order, each with its script; a scene with none is empty.
	static readonly (string name, Type script)[] scenes = {
		("Loading", typeof (Loading)),
		("MainMenu", typeof (Menu)),
		("Store-Guns", typeof (CarSelection)),
		("Selct-Scen", null),
		("Assult Levels", typeof (LevelSelectionAssult)),
		("Attacking Levels", typeof (LevelSelectionAttack)),
		("Escape Levels", typeof (LevelSelectionEscape)),
		("Rescue Levels", typeof (LevelSelectionRescue)),
		("Survival Levels", typeof (LevelSelectionSurvival)),
		("AssultGamePlay", typeof (AssultGamePlay)),
		("AttackingGamPlay", typeof (AttackGamePlay)),
		("EscapeGamePlay", typeof (EscapeGamePlay)),
		("RescueGamePlay", null),
		("SurvivalGamePlay", null),
		("Scenes", null)
	};

	// The GameObject fields that the screen shows at once, besides the weapons; the others start inactive.
	static readonly Regex shownFields = new Regex ("^(buttons|l([2-9]|10)|playerTag|Heath|FpsUI|miniMap|joystick)$");
	/// <summary>
	/// Both patterns match whole names, so l2 to l10 start active but lv1 to lv10 do not, and each
	/// lv object's Enemy children stay out of tag lookups until that object is shown.
	/// </summary>
	static readonly Regex weaponFields = new Regex ("^(M4|ShootGun|M5|Ak47|Sniper|pistol)$");

	MonoBehaviour script;

	public Engine ()
	{
		Application.levels = scenes.Select (scene => scene.name).ToArray ();
		Open (Application.levels[0]);
	}

	void Open (string name)
	{
		var index = Array.IndexOf (Application.levels, name);
		MonoBehaviour.Unload ();
		Application.levelToLoad = null;
		Application.loadedLevel = index;
		// Made right after the unload, so Click heads the new scene's object list and its screen,
		// before the script's host.
		new GameObject ("Click").AddComponent<AudioSource> ();
		var type = scenes[index].script;
		if (type == null) {
			script = null;
			return;
		}
		var host = new GameObject (type.Name);
		// The host stays inactive while the script is added, so Awake and OnEnable wait until the
		// fields below are filled; SetActive(true) at the end runs them.
		host.SetActive (false);
		script = (MonoBehaviour)host.AddComponent (type);
		// Only public instance fields are filled. Clips get a clip of the field's name,
		// GameObjects come from Build, and Text and Image get a new object of that name; other
		// types keep their defaults.
		foreach (var field in type.GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (field.FieldType == typeof (AudioClip))
				field.SetValue (script, new AudioClip { name = field.Name });
			else if (field.FieldType == typeof (GameObject))
				field.SetValue (script, Build (field.Name));
			else if (field.FieldType == typeof (Text) || field.FieldType == typeof (Image))
				field.SetValue (script, new GameObject (field.Name).AddComponent (field.FieldType));
		}
		host.SetActive (true);
		// Runs Start and the first Update with no time passing, so the screen that Run returns
		// shows the scene after Start; a load requested there opens in turn.
		Frame (0);
	}

	static GameObject Build (string name)
	{
		var built = new GameObject (name);
		built.SetActive (shownFields.IsMatch (name) || weaponFields.IsMatch (name));
		if (name == "playerTag")
			built.tag = "Player";
		if (weaponFields.IsMatch (name))
			built.AddComponent<WeaponBehavior> ();
		if (Regex.IsMatch (name, "^lv([1-9]|10)$"))
			for (var i = 0; i < 3; i++)
				new GameObject ("Enemy") { tag = "Enemy" }.transform.parent = built.transform;
		if (Regex.IsMatch (name, "^Text([1-9]|10)$")) {
			built.AddComponent<Text> ().text = "Clear the area and stay alive.";
			built.AddComponent<AudioSource> ();
			built.AddComponent<AutoTypeText> ().sound = new AudioClip { name = "sound" };
			// Searches every object, shown or not; if no Instruction object has been built before
			// this field, Find gives null and reading its transform throws.
			built.transform.parent = GameObject.all.Find (o => o.name == "Instruction").transform;
		}
		return built;
	}

	void Frame (float deltaTime = 0.05f)
	{
		MonoBehaviour.Frame (deltaTime);
		if (Application.levelToLoad != null)
			Open (Application.levelToLoad);
	}

	// Runs one command and returns the screen after it.
	public string Run (string command)
	{
		var words = command.Trim ().Split (' ', 2);
		var argument = words.Length > 1 ? words[1] : "";
		switch (words[0]) {
		case "load":
			Open (argument);
			break;
		case "wait":
			// Seconds become whole frames: wait 1.9 runs 38 frames and wait 0.05 runs one, and the
			// rounding absorbs float error.
			for (var frames = Math.Round (double.Parse (argument, CultureInfo.InvariantCulture) * 20); frames > 0; frames--)
				Frame ();
			break;
		case "key":
			// The key is held for one frame only. Frame copies held into heldBefore, so a second
			// key Escape with no frame between sees GetKeyDown false.
			Input.held = Enum.Parse<KeyCode> (argument);
			Frame ();
			Input.held = null;
			break;
		case "button":
			CF2Input.pressed = argument;
			Frame ();
			CF2Input.pressed = null;
			break;
		case "kill":
			GameObject.FindGameObjectWithTag ("Enemy").SetActive (false);
			break;
		case "hit":
			GameObject.Find ("healthbar").GetComponent<Image> ().fillAmount = float.Parse (argument, CultureInfo.InvariantCulture);
			break;
		case "die":
			GameObject.Find ("healthbar").GetComponent<Image> ().fillAmount = 0;
			// lvlfailled must be a public static field of the open script's type; the null target
			// sets that static.
			script.GetType ().GetField ("lvlfailled").SetValue (null, true);
			break;
		default:
			// Any other word calls the script's public parameterless method of that name, then
			// runs one frame so that a LoadLevel it asks for takes effect; an unknown word only
			// runs the frame.
			var method = script == null ? null : script.GetType ().GetMethod (words[0]);
			if (method != null)
				method.Invoke (script, null);
			Frame ();
			break;
		}
		return Screen ();
	}

	// The scene's name, then each active object with what it shows.
	public string Screen ()
	{
		var screen = new StringBuilder (Application.loadedLevelName + "\n");
		foreach (var shown in GameObject.all.Where (o => o.activeInHierarchy)) {
			screen.Append ("  " + shown.name);
			var text = shown.GetComponent<Text> ();
			if (text)
				screen.Append (" \"" + text.text + "\"");
			var image = shown.GetComponent<Image> ();
			if (image)
				screen.Append (FormattableString.Invariant ($" fill {image.fillAmount}"));
			var weapon = shown.GetComponent<WeaponBehavior> ();
			if (weapon)
				screen.Append (" haveWeapon " + weapon.haveWeapon);
			var at = shown.transform.position;
			var yaw = shown.transform.rotation.eulerAngles.y;
			// Place and yaw are added only when one of them is non-zero; yaw keeps at most two
			// decimals, as in yaw 175.1.
			if (at.x != 0 || at.y != 0 || at.z != 0 || yaw != 0)
				screen.Append (FormattableString.Invariant ($" at ({at.x}, {at.y}, {at.z}) yaw {yaw:0.##}"));
			screen.Append ("\n");
		}
		return screen.ToString ();
	}
}
