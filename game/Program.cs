// The Unity player's part: builds the scene, fills game_controller's fields as a scene file would,
// then plays a frame for each input line "x y button seconds".
using System.Reflection;
using UnityEngine;

Camera.main = Make("camera", 0, 0, -10, 0).AddComponent<Camera>();
var spider = Make("spider", 2, 2, 0, 1);
spider.AddComponent<detectclicks>();
spider.AddComponent<collid>();
spider.AddComponent<Animation>();
Make("Cube", 12, 2, 0, 1);
Make("Cylinder", 2, 12, 0, 1);
new GameObject("kingkong").AddComponent<Animation>();
new GameObject("hulk").AddComponent<Animation>();
new GameObject("point");
// Behind everything else and covering the view.
var controller = Make("background", 0, 0, 50, 2000).AddComponent<game_controller>();
foreach (var f in typeof(game_controller).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
	if (f.FieldType == typeof(GameObject)) f.SetValue(controller, GameObject.all.Find(o => o.name == f.Name));
	else if (f.FieldType == typeof(AudioClip)) f.SetValue(controller, new AudioClip { name = f.Name });
for (string line; (line = Console.ReadLine()) != null;) {
	var v = Array.ConvertAll(line.Split(' '), float.Parse);
	Engine.Frame(new(v[0], v[1], 0), v[2] == 1, v[3]);
}

static GameObject Make(string name, float x, float y, float z, float size) {
	var o = new GameObject(name);
	o.transform.pos = new(x, y, z);
	if (size > 0) o.AddComponent<Collider>().size = size;
	return o;
}
