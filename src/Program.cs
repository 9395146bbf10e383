using System;
using System.Collections.Generic;
using UnityEngine;

// The host's part: makes the objects and sends them the mouse events read from standard input.
var piece = new GameObject(new Rigidbody2D(), new Draggable { centers = new[] { new Vector2(1, 0), new Vector2(3, 2) } });
piece.transform.position = new Vector3(2, 2, 0);
var objects = new Dictionary<string, GameObject>
{
  ["piece"] = piece,
  ["exit"] = new GameObject(new Exiter()),
  ["level"] = new GameObject(new LevelSelector { destScene = "Level1" }),
};
string line;
while ((line = Console.ReadLine()) != null)
{
  // object message x y
  var words = line.Split(' ');
  // A line with fewer than four words throws here.
  Input.mousePosition = new Vector3(float.Parse(words[2]), float.Parse(words[3]), 0);
  // An object name missing from the dictionary throws and ends the loop.
  objects[words[0]].SendMessage(words[1]);
  // Update runs after every event, whichever object the event went to.
  piece.SendMessage("Update");
  Console.WriteLine((Vector2)piece.transform.position + " " + piece.GetComponent<Rigidbody2D>().bodyType);
}
