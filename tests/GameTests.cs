/*
 * Tests each game script in a small scene that the test builds itself. Run advances the frame
 * loop, and the tests check component state and the console text the engine prints. Timed events
 * are checked by running frames up to just before and just after the moment they should happen.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
	StringWriter output = new StringWriter();

	/// <summary>
	/// LoadLevel clears the objects the previous test left in the static list; it prints before
	/// SetOut, so its line is not captured. Time.time carries over between tests, so the flicker
	/// test reads it before timing.
	/// </summary>
	public GameTests () {
		Application.LoadLevel(0);
		Console.SetOut(output);
	}

	static void Run (float seconds) {
		for (float t = 0; t < seconds - 0.01f; t += 0.1f) Engine.Frame(0.1f);
	}

	/// <summary>
	/// Returns everything printed since the last call and clears it, so each assertion sees only
	/// new output.
	/// </summary>
	string Said () {
		string said = output.ToString();
		output.GetStringBuilder().Clear();
		return said;
	}

	[Fact]
	public void BloodOverlayIsHiddenThenFadesAfterEachHit () {
		GameObject blood = new GameObject("blood overlay");
		bloodeffect effect = blood.AddComponent<bloodeffect>();
		effect.myGUItexture = blood.AddComponent<GUITexture>();
		bloodhelpscript hits = blood.AddComponent<bloodhelpscript>();
		hits.bloodeffect = effect;
		Run(0.1f);
		Assert.Equal(0, effect.myGUItexture.color.a);
		hits.firsthit();
		// firsthit sets alpha to 0.6 at once, without a frame; after 3 s it is between 0.2 and
		// 0.4, and after 7 s it is nearly 0.
		Assert.Equal(0.6f, effect.myGUItexture.color.a, 3);
		Run(3);
		Assert.InRange(effect.myGUItexture.color.a, 0.2f, 0.4f);
		Run(4);
		Assert.InRange(effect.myGUItexture.color.a, 0, 0.05f);
		hits.secondhit();
		Assert.Equal(1, effect.myGUItexture.color.a, 3);
	}

	[Fact]
	public void DoorFallsOnceFallplayIsSet () {
		GameObject door = new GameObject("door");
		door.AddComponent<Animation>();
		door.AddComponent<AudioSource>();
		doorfall fall = door.AddComponent<doorfall>();
		fall.Noise = new AudioClip { name = "door slam" };
		Run(1);
		Assert.Equal("", Said());
		fall.fallplay = true;
		Run(1);
		// Within a second of fallplay, the animation plays before the sound, and the script
		// disables itself.
		Assert.Equal("animation: door\nsound: door slam\n", Said());
		Assert.False(fall.enabled);
	}

	[Fact]
	public void EndCreditsUnlockTheTrophyAndLeaveOnAKeyAfterTheLastPage () {
		endtext credits = new GameObject("credits").AddComponent<endtext>();
		Run(0.1f);
		Assert.Equal("trophy unlocked: 5202\nYou Escaped\n", Said());
		// The first page change falls between 11.6 and 12.0 s after the credits start, which these
		// two runs bracket.
		Run(11.5f);
		Assert.Equal(0, credits.pwn);
		Run(0.4f);
		Assert.Equal(1, credits.pwn);
		Run(4.9f);
		Assert.StartsWith("-CREDITS- | A welteVo Games Production", Said());
		Run(65);
		Assert.Equal(15, credits.pwn);
		Assert.StartsWith("Beta Testers", Said().Split('\n')[0]);
		// This press comes before the prompt and loads no level; the prompt appears 5.3 to 5.8 s
		// later, and only a press after it loads level 0.
		Input.anyKey = true;
		Run(5.3f);
		Assert.DoesNotContain("level loaded", Said());
		Run(0.5f);
		Assert.EndsWith("Press Any Key To Continue\n", Said());
		Input.anyKey = true;
		Run(0.1f);
		Assert.Equal("level loaded: 0\n", Said());
	}

	/// <summary>
	/// Builds the generator scene; the tests find the light and foam objects by these names. One
	/// frame lets Start run, after which the spray is off and the fire is burning.
	/// </summary>
	fireExtinguisher Generator () {
		GameObject generator = new GameObject("generator");
		generator.AddComponent<ParticleSystem>();
		generator.AddComponent<generatorFire>();
		new GameObject("GENERATOR").AddComponent<Light>();
		new GameObject("extinguisherFoam").AddComponent<AudioSource>();
		GameObject extinguisher = new GameObject("extinguisher");
		extinguisher.AddComponent<ParticleSystem>();
		extinguisher.AddComponent<AudioSource>();
		fireExtinguisher spray = extinguisher.AddComponent<fireExtinguisher>();
		spray.FoamNoise = new AudioClip { name = "spray" };
		spray.FireScript = generator;
		spray.firebarrier = new GameObject("fire barrier");
		Run(0.1f);
		return spray;
	}

	[Fact]
	public void ExtinguisherSpraysOnlyOnceUnlocked () {
		fireExtinguisher spray = Generator();
		AudioSource foam = GameObject.Find("extinguisherFoam").GetComponent<AudioSource>();
		Assert.False(spray.particleSystem.enableEmission);
		Assert.True(spray.FireScript.GetComponent<generatorFire>().onfire);
		// While unlocked is false, a press neither starts emission nor plays a sound.
		Input.mouseDown = true;
		Run(0.1f);
		Assert.False(spray.particleSystem.enableEmission);
		Assert.Equal("", Said());
		spray.unlocked = true;
		Input.mouseDown = true;
		Run(0.1f);
		Assert.True(spray.particleSystem.enableEmission && foam.enabled && spray.extinguish);
		Assert.Equal("sound: spray\n", Said());
		Input.mouseUp = true;
		Run(0.1f);
		Assert.False(spray.particleSystem.enableEmission || foam.enabled || spray.extinguish);
	}

	[Fact]
	public void SprayingTheFireOnceTheDoorIsUnjammedPutsItOut () {
		fireExtinguisher spray = Generator();
		generatorFire fire = spray.FireScript.GetComponent<generatorFire>();
		Light glow = GameObject.Find("GENERATOR").GetComponent<Light>();
		GameObject trigger = new GameObject("fire");
		trigger.tag = "Fire1";
		Collider fireCollider = trigger.AddComponent<Collider>();
		Assert.True(fire.particleSystem.enableEmission && glow.enabled);
		spray.unlocked = true;
		Input.mouseDown = true;
		Run(0.1f);
		spray.OnTriggerStay(fireCollider);
		// With the door still jammed, two seconds of spraying leave the fire burning.
		Run(2);
		Assert.True(fire.onfire);
		spray.doorjam = false;
		spray.OnTriggerStay(fireCollider);
		// Once the door is unjammed, the fire goes out between 0.8 and 1.2 s after the trigger
		// call. Its particles and the GENERATOR light turn off, power switches on and the barrier
		// is destroyed.
		Run(0.8f);
		Assert.True(fire.onfire);
		Run(0.4f);
		Assert.False(fire.onfire || fire.particleSystem.enableEmission || glow.enabled);
		Assert.True(spray.powerswitch);
		Assert.Null(GameObject.Find("fire barrier"));
	}

	[Fact]
	public void PlayerPicksUpTheFlashlightWithE () {
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		GameObject flashlight = new GameObject("Flashlight");
		Light lamp = flashlight.AddComponent<Light>();
		lamp.enabled = false;
		GotFlashlight got = flashlight.AddComponent<GotFlashlight>();
		got.actualLight = lamp;
		got.flickerscript = flashlight.AddComponent<flickerscript>();
		GameObject pickup = new GameObject("flashlight pickup");
		pickup.AddComponent<AudioSource>();
		flashlightgrab grab = pickup.AddComponent<flashlightgrab>();
		grab.worldModel = new GameObject("flashlight model");
		grab.soundTurnOn = new AudioClip { name = "click" };
		grab.texthelp = true;
		grab.GotLightScript = got;
		// A collider on an object without the Player tag is ignored: E shows no prompt and lights
		// nothing.
		grab.OnTriggerEnter(new GameObject("crate").AddComponent<Collider>());
		Input.keyDown = "e";
		Run(0.1f);
		Assert.Equal("", Said());
		Assert.False(lamp.enabled);
		grab.OnTriggerEnter(player.AddComponent<Collider>());
		Run(0.1f);
		Assert.Equal("Press 'E' To Pickup FlashLight\n", Said());
		Input.keyDown = "e";
		Run(0.1f);
		Assert.Equal("sound: click\n", Said());
		Assert.True(lamp.enabled);
		Assert.Null(GameObject.Find("flashlight model"));
		Assert.NotNull(GameObject.Find("flashlight pickup"));
		// The model was gone in the frame of the press, but the pickup object goes only within a
		// further 0.4 s.
		Run(0.4f);
		Assert.Null(GameObject.Find("flashlight pickup"));
		// Allows up to 50 s for the flicker to switch the lamp off.
		for (int i = 0; i < 500 && lamp.enabled; i++) Run(0.1f);
		Assert.False(lamp.enabled);
	}

	[Fact]
	public void PickupNoisePlaysWhenEIsPressedInsideAndRemovesItsObject () {
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		GameObject zone = new GameObject("pickup noise");
		zone.AddComponent<AudioSource>();
		flashlightpickupnoise noise = zone.AddComponent<flashlightpickupnoise>();
		noise.Sound = new AudioClip { name = "pickup" };
		Collider playerCollider = player.AddComponent<Collider>();
		// Sent through Engine.Trigger, so the messages reach the script the way the engine sends
		// them; a stay without E plays nothing.
		Engine.Trigger("OnTriggerEnter", zone, playerCollider);
		Run(0.1f);
		Engine.Trigger("OnTriggerStay", zone, playerCollider);
		Assert.Equal("", Said());
		Input.keyDown = "e";
		Engine.Trigger("OnTriggerStay", zone, playerCollider);
		Assert.Equal("sound: pickup\n", Said());
		// The zone's object is destroyed between 1.1 and 1.3 s after the sound.
		Run(1.1f);
		Assert.NotNull(GameObject.Find("pickup noise"));
		Run(0.2f);
		Assert.Null(GameObject.Find("pickup noise"));
	}

	[Fact]
	public void FlickerRunsItsSequenceAndRepeatsAtRandomTimes () {
		GameObject flashlight = new GameObject("Flashlight");
		Light lamp = flashlight.AddComponent<Light>();
		flickerscript flicker = flashlight.AddComponent<flickerscript>();
		// pwnzone turns the lamp off at once. It is back on by 0.2 s, off again by 1.3 s and on by
		// 3.3 s.
		flicker.pwnzone();
		Assert.False(lamp.enabled);
		Run(0.2f);
		Assert.True(lamp.enabled);
		Run(1.1f);
		Assert.False(lamp.enabled);
		Run(2);
		Assert.True(lamp.enabled);
		float start = Time.time;
		flicker.gotlight();
		while (lamp.enabled) Run(0.1f);
		float first = Time.time;
		// After gotlight the first flicker comes 30 to 50 s later. The next comes 40 to 70 s after
		// the first, a span that includes the 3 s run that lets the first sequence finish.
		Assert.InRange(first - start, 30, 50.1f);
		Run(3);
		while (lamp.enabled) Run(0.1f);
		Assert.InRange(Time.time - first, 40, 70.1f);
	}

	[Fact]
	public void InteractHintShowsAndTintsWhileOn () {
		GameObject thing = new GameObject("interact");
		thing.AddComponent<GUIText>();
		thing.AddComponent<Renderer>();
		guiinteract hint = thing.AddComponent<guiinteract>();
		hint.color = new Color { r = 1, a = 1 };
		hint.guion = true;
		Run(0.1f);
		Assert.True(hint.guiText.enabled);
		// Setting guion shows the text and copies hint.color to the renderer's material; clearing
		// it hides the text.
		Assert.Equal(1, hint.renderer.material.color.r);
		hint.guion = false;
		Run(0.1f);
		Assert.False(hint.guiText.enabled);
	}
}
