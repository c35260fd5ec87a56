// The game's scenes, built in code as the editor would hold them: scene 0 is the menu, scenes 1 to 9
// are the levels. All art is blank placeholder textures named after what they stand for.
using UnityEngine;

public static class Scenes
{
	public static void Build(int level)
	{
		if (level == 0)
		{
			GameObject menu = new GameObject("MainMenu");
			menu.AddComponent<AudioSource>();
			MainMenu script = menu.AddComponent<MainMenu>();
			script.skin = Skin();
			script.BG = Art("menu background");
			script.loadingTex = Art("loading");
			script.buttonClick = new AudioClip { name = "click" };
			return;
		}
		GameObject bus = new GameObject("Bus");
		bus.AddComponent<RCCCarControllerV2>();
		GameObject destination = new GameObject("Destination");
		destination.transform.position = new Vector3(0, 0, 400);
		GameObject buttons = new GameObject("Buttons");
		GameControllerScript game = new GameObject("GameController").AddComponent<GameControllerScript>();
		game.HeavyMachinery = bus;
		game.DestinationPoint = destination;
		game.skin = Skin();
		game.buttonsTexture = Art("menu panel");
		game.BGTex = Art("briefing");
		game.Buttons = buttons;
		game.canvasElements = new GameObject("Canvas");
		game.pauseTex = OnScreenButton(buttons, "pause", 20);
		game.cameraTex = OnScreenButton(buttons, "camera", 160);
		game.switchButtons = OnScreenButton(buttons, "switch", 300);
		game.bus = Art("bus");
		game.distanceTex = Art("progress bar");
		game.cameraScript = new GameObject("Camera").AddComponent<RCCCarCamera>();
		game.loadingScreen = Art("loading");
		GameObject arrow = new GameObject("Arrow");
		arrow.transform.position = new Vector3(0, 5, 0);
		ArrowDirection guide = arrow.AddComponent<ArrowDirection>();
		guide.player = new GameObject[] { bus };
		guide.target = new Transform[4];
		for (int i = 0; i < guide.target.Length; i++)
		{
			GameObject target = new GameObject("Target " + i);
			target.transform.position = new Vector3(50 * i, 0, 100 * (i + 1));
			guide.target[i] = target.transform;
		}
	}

	// Styles 0 to 50, each named after its index.
	static GUISkin Skin()
	{
		GUIStyle[] styles = new GUIStyle[51];
		for (int i = 0; i < styles.Length; i++)
			styles[i] = new GUIStyle { name = i.ToString() };
		return new GUISkin { customStyles = styles };
	}

	static Texture Art(string name)
	{
		return new Texture { name = name };
	}

	// The on-screen buttons stand at the right edge, one under the other.
	static GUITexture OnScreenButton(GameObject buttons, string name, float y)
	{
		GUITexture button = buttons.AddComponent<GUITexture>();
		button.texture = Art(name);
		button.pixelInset = new Rect(1780, y, 120, 120);
		return button;
	}
}
