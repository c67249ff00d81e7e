using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class ComponentTests
    {
        readonly ITestOutputHelper log;
        public ComponentTests(ITestOutputHelper log) { this.log = log; }

        static Vector2 Pos(string path) { return GameObject.Find(path).GetComponent<RectTransform>().anchoredPosition; }

        [Fact]
        public void Explore1()
        {
            Runtime.LogOut = System.IO.TextWriter.Null;
            using (var play = new Play()) {
                log.WriteLine(play.Do("wait 3", "answer OK"));
                log.WriteLine("album " + Pos("UI/Album"));
                play.Do("click UI/Album PlayForward", "wait 1");
                log.WriteLine("album " + Pos("UI/Album"));
                play.Do("back", "wait 1");
                log.WriteLine("album after back " + Pos("UI/Album"));
                play.Do("click UI/Album PlayToggle", "wait 1");
                log.WriteLine("album toggle " + Pos("UI/Album"));
                play.Do("click UI/Album PlayToggle", "wait 1");
                log.WriteLine("album toggle " + Pos("UI/Album"));
                var eb = GameObject.Find("UI").transform.Find("EarlyBirdBtn").gameObject; log.WriteLine("eb active " + eb.activeSelf);
                for (int i = 0; i < 5; i++) { play.Do("wait 0.3"); log.WriteLine("eb scale " + eb.transform.localScale); }
                var sp = GameObject.Find("UI/Loader");
                log.WriteLine("loader " + (sp != null));
                var cam = GameObject.Find("Main Camera");
                log.WriteLine("cam " + cam.transform.position + " size " + cam.GetComponent<Camera>().orthographicSize);
                var ui = GameObject.Find("UI Camera");
                log.WriteLine("uicam size " + ui.GetComponent<Camera>().orthographicSize);
                var clouds = GameObject.Find("Decor/Clouds");
                log.WriteLine("clouds " + clouds.transform.position + " children " + clouds.transform.childCount);
                foreach (Transform t in clouds.transform) log.WriteLine("  " + t.name + " " + t.position + " " + t.GetComponent<SpriteRenderer>().sortingLayerName);
                play.Do("wait 10");
                log.WriteLine("clouds " + clouds.transform.position);
                foreach (Transform t in clouds.transform) log.WriteLine("  " + t.name + " " + t.position);
                log.WriteLine("decor " + GameObject.Find("Decor").transform.position);
                var pic = GameObject.Find("Decor/Picture");
                log.WriteLine("pic " + pic.GetComponent<SpriteRenderer>().sprite?.texture?.width + " scale " + pic.transform.localScale);
                log.WriteLine("gain " + GameObject.Find("Decor/GainPicture").GetComponent<SpriteRenderer>().sprite);
                log.WriteLine("menu btn shot " + (GameObject.Find("UI/Menu/ShareBtn") != null) + " more " + (GameObject.Find("UI/Menu/MoreGamesBtn") != null));
                log.WriteLine(play.Look());
            }
        }
    }
}
