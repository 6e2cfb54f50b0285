// Plays Unity's part for src/: the editor's scene and the player's typed input.
using UnityEngine;
using UnityEngine.UI;

public static class Szene {

	/// <summary>
	/// Reads one command per line from standard input until input ends, runs one half-second frame
	/// after each command, then prints any shown tooltip text and every placed building.
	/// </summary>
	static void Main () {
		var tooltipp = new GameObject("Tooltipp").AddComponent<Tooltipp>();
		(tooltipp.Tooltippshow = new GameObject("Tooltippshow")).SetActive(false);
		var kosten = (tooltipp.Kosten = new GameObject("Kosten")).AddComponent<Text>();
		var info = (tooltipp.Info = new GameObject("Info")).AddComponent<Text>();

		var kamera = new GameObject("Kamera");
		kamera.AddComponent<Camera>();
		kamera.AddComponent<AudioSource>();
		var platzieren = kamera.AddComponent<GebäudePlatzieren>();
		// Bit 8 of the mask matches the Boden object on layer 8, which the stub raycast then
		// finds.
		platzieren.surfaceLayer.value = 1 << 8;
		platzieren.clips = new[] { new AudioClip { name = "Bauen" }, new AudioClip { name = "Fertig" } };
		new GameObject("Boden").layer = 8;

		while (Console.ReadLine() is string zeile) {
			var wort = zeile.Split(' ');
			switch (wort[0]) {
				case "hover": tooltipp.showTooltip(wort[1]); break;
				case "leave": tooltipp.AreaLeaved(); break;
				case "build": platzieren.setCurrentBuilding(new GameObject(wort[1])); break;
				case "mouse": Input.mousePosition = new Vector3 { x = float.Parse(wort[1]), y = float.Parse(wort[2]) }; break;
				// The stub clears click and key at the end of each frame, so each holds for one
				// frame only.
				case "rightclick": Input.maustaste = 1; break;
				case "escape": Input.taste = KeyCode.Escape; break;
			}
			MonoBehaviour.Bild(0.5f);

			if (tooltipp.Tooltippshow.activeSelf) {
				Console.WriteLine(kosten.text + info.text);
			}
			// Only copies made by Instantiate end in (Clone); x and z are printed because the
			// camera maps screen y to world z.
			foreach (var gebäude in GameObject.szene.Where(o => o.name.EndsWith("(Clone)"))) {
				Console.WriteLine($"{gebäude.name} bei {gebäude.transform.position.x}, {gebäude.transform.position.z}");
			}
		}
	}
}
