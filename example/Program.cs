// The host does Unity's part: it lays out the levels, runs a frame a line (the keys held) and prints it.
using System;
using System.Linq;
using UnityEngine;

// Levels.Lay builds each level's objects after Application.Load clears the scene.
Application.layout = Levels.Lay;
Application.Load(args.Length > 0 ? args[0] : "Intro1");
string line;
while ((line = Console.ReadLine()) != null) {
	// Each word on the line that names a KeyCode is held for this frame; an empty line runs a
	// frame with no keys.
	Application.Frame(Enum.GetValues<KeyCode>().Where(k => line.Split(' ').Contains(k.ToString())).ToArray());
	var s = $"{Application.loadedLevelName} docs={Settings.qtdeDocs} music={Permanente.p.audio.isPlaying}";
	// Only doctors, the ship and missiles are printed; a doctor also shows its facing and its
	// child's animation state.
	foreach (var g in GameObject.scene.Where(g => g.name is "Doc" or "Nave" or "Missil"))
		s += $" | {g.name} {g.transform.position}" + (g.name == "Doc" ? $" {g.transform.eulerAngles.y} {g.transform.Find("doutor4").GetComponent<Animator>().state}" : "");
	Console.WriteLine(s);
}

// The levels as the scenes would hold them; x right, z up.
public static class Levels {
	static GameObject Put (string tag, float x, float y, float z, float radius, bool trigger) {
		var g = new GameObject(tag) { tag = tag };
		g.transform.position = new(x, y, z);
		var c = g.AddComponent<Collider>();
		c.radius = radius;
		c.isTrigger = trigger;
		return g;
	}
	public static void Lay (string level) {
		new GameObject("Level").AddComponent<LoadFase2>();
		if (level == "Intro1") new GameObject("Start").AddComponent<StartGame>();
		// Only the first load makes the music object; later loads reuse Permanente.p.
		if (Permanente.p == null) new GameObject("Music").AddComponent<AudioSource>().gameObject.AddComponent<Permanente>().audio.isPlaying = true;
		// Intro and transition levels hold no doctors, walls or machines.
		if (!level.StartsWith("Fase")) return;
		new GameObject("Settings").AddComponent<Settings>().quantidadeDoutores = 3;
		// Three doctors, at z 0, 3 and 6.
		for (int z = 0; z < 9; z += 3) {
			var doc = Put("Doc", 0, 0, z, 0.5f, false);
			doc.AddComponent<Rigidbody>();
			doc.AddComponent<PlayerControl>();
			new GameObject("doutor4", doc.transform).AddComponent<Animator>();
		}
		Put("Parede", 3, 0, 0, 1, false);
		Put("Buraco", -3, 0, 3, 0.5f, true);
		Put("Inferno", -3, -3, 3, 1, true);
		// copies land 2 lower, so the clone machine is sunk 2 into the floor
		Put("Clone", 0, -2, -3, 2, true).AddComponent<CloneMachine>().cm = Put("Saida", 6, 0, -3, 2, true).AddComponent<MaquinaOcupada>();
		// Fase1 has no ship.
		if (level == "Fase1") return;
		var nave = new GameObject("Nave").AddComponent<Nave>();
		nave.transform.position = new(-1, -1.1f, 12);
		nave.transform.eulerAngles = new(270, 0, 0);
		nave.baixo = -2;
		nave.cima = 0;
		nave.missel = Put("Missil", 0, 0, 0, 0.5f, true).AddComponent<Missil>();
		nave.missel.velocity = 10;
		// Kept out of the scene, it gets no Start, Update or collisions until Instantiate copies
		// it.
		GameObject.scene.Remove(nave.missel.gameObject); // a prefab
	}
}
