using System.Linq;
using UnityEngine;
using Xunit;

// The scripts and the stand-in keep static state, as in Unity: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	public GameTests()
	{
		// PlayerPrefs is not reset here, so tests that read the record set it first.
		notaScript.boton1tocado = notaScript.boton2tocado = notaScript.boton3tocado = false;
		presentadorCarteles.puntosCombo = 0;
		medidor.subirNivel = medidor.bajarNivel = false;
		AudioSource.played.Clear();
		Application.hasQuit = false;
		Time.timeScale = 1f;
		UnityEngine.Random.generator = new System.Random(1);
	}

	static GameObject Find(string name) => GameObject.live.First(obj => obj.name == name);
	static string[] Played() => AudioSource.played.Select(clip => clip.name).ToArray();

	// A note sent down a lane from its spawner, moved to z.
	static void Send(int lane, float z)
	{
		GameObject spawner = Find("ENVIADORnotas" + lane);
		// z 0 puts the note on detectorNota, -3 on finCamino, and 10 clear of both, given
		// Overlap's reach of 1 in z for unit boxes.
		spawner.transform.position = new Vector3(spawner.transform.position.x, 0, z);
		spawner.GetComponent<ENVIADORnotas>().EnvioNota();
	}

	// A tap on the lane's button, then a frame, as the host's click does.
	static void Tap(int lane)
	{
		// Buttons are hit at x = 415 - 175 * (lane - 1): 415, 240 and 65 for lanes 1 to 3, all at
		// y 725.
		Engine.Frame(new Vector2(415 - 175 * (lane - 1), 725));
		Engine.Frame();
	}

	static void Hit(int lane)
	{
		Send(lane, 0);
		Tap(lane);
	}

	[Fact]
	public void MenuPlaysQuitsAndGoesToPublicidadOnEscape()
	{
		Engine.Load("menu");
		Engine.Frame(new Vector2(160, 460));
		Assert.Equal("juego", Engine.level);
		Engine.Load("menu");
		Engine.Frame(key: KeyCode.Escape);
		Assert.Equal("publicidad2013", Engine.level);
		Engine.Load("menu");
		Engine.Frame(new Vector2(300, 460));
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void PublicidadShowsLogoAndQuitAfterTheDelay()
	{
		Engine.Load("publicidad2013");
		// 145 frames, 2.9 seconds, stay short of the 3-second delay; the 10 more below pass it.
		Engine.Wait(2.9f);
		Engine.Frame(new Vector2(400, 150));
		Assert.Empty(GUI.drawn);
		Assert.False(Application.hasQuit);
		Engine.Wait(0.2f);
		Assert.Equal(new[] { "logoEmpresa", "[Quit]" }, GUI.drawn);
		Engine.Frame(new Vector2(400, 150));
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void PublicidadOpensTheMarketPage()
	{
		Engine.Load("publicidad2013");
		Engine.Frame();
		Assert.StartsWith("market://details?id=com.Company.montaSniper", Application.openedURL);
	}

	[Fact]
	public void NotesComeFromTheSpawnersAfterTheDelay()
	{
		Engine.Load("juego");
		Engine.Wait(1.9f);
		Assert.DoesNotContain(GameObject.live, obj => obj.name == "nota");
		// Up to 500 more frames, ten seconds, for the first note to appear.
		for (int frame = 0; frame < 500 && !GameObject.live.Any(obj => obj.name == "nota"); frame++)
			Engine.Frame();
		GameObject nota = Find("nota");
		Assert.Contains(GameObject.live, obj => obj.name.StartsWith("ENVIADORnotas") && obj.transform.position.Equals(nota.transform.position));
		Engine.Wait(1);
		// One second of 50 frames is expected to move the note 5 units down z.
		Assert.Equal(5f, 10f - nota.transform.position.z, 3);
	}

	[Fact]
	public void HitScoresOnlyWithTheLanesButton()
	{
		Engine.Load("juego");
		Send(1, 0);
		Tap(2);
		Assert.Equal(0, BOTONESyPUNTOS.puntosActual);
		Tap(1);
		Assert.Equal(75, BOTONESyPUNTOS.puntosActual);
		Assert.Equal(new[] { "nota" }, Played());
		Assert.True(Find("medidor").transform.position.x > 0);
		Find("explosion");
		Engine.Wait(1.1f);
		Assert.DoesNotContain(GameObject.live, obj => obj.name == "explosion" || obj.name == "nota");
	}

	[Fact]
	public void TapLastsHalfASecond()
	{
		Engine.Load("juego");
		Send(2, 10);
		Tap(1);
		// The note reaches the detector 22 frames, 0.44 seconds, after the tap, so the tap still
		// counts.
		Engine.Wait(0.4f);
		Send(1, 0);
		Engine.Frame();
		Assert.Equal(75, BOTONESyPUNTOS.puntosActual);
		// The lane 2 note's timer for the first tap must not cut the next tap short.
		Tap(1);
		Engine.Wait(0.3f);
		Send(1, 0);
		Engine.Frame();
		Assert.Equal(150, BOTONESyPUNTOS.puntosActual);
		Tap(1);
		// Here the note arrives 32 frames, 0.64 seconds, after the tap, past its half second, so
		// nothing scores.
		Engine.Wait(0.6f);
		Send(1, 0);
		Engine.Wait(0.1f);
		Assert.Equal(150, BOTONESyPUNTOS.puntosActual);
	}

	[Fact]
	public void TopLimitStopsTheMeterRising()
	{
		Engine.Load("juego");
		Transform meter = Find("medidor").transform;
		// From 0.18 one hit gives 0.20, where the meter touches the top limit at 1.19, so the
		// second hit leaves it there.
		meter.position = new Vector3(0.18f, 10, 0);
		Hit(1);
		Hit(2);
		Assert.Equal(0.2f, meter.position.x, 3);
		// A miss takes the meter off the top limit: the hit made at the top is dropped, the next one raises it.
		Send(3, -3);
		Engine.Frame();
		// A miss takes 2 * 0.02 off: 0.20 to 0.16.
		Assert.Equal(0.16f, meter.position.x, 3);
		Hit(1);
		Assert.Equal(0.18f, meter.position.x, 3);
	}

	[Fact]
	public void MissRemovesTheNoteAndDrainsTheMeter()
	{
		Engine.Load("juego");
		Hit(3);
		Send(1, 0);
		Engine.Wait(0.5f);
		Assert.DoesNotContain(GameObject.live, obj => obj.name == "nota");
		Assert.Equal("perdioNota", Played().Last());
		Assert.True(Find("medidor").transform.position.x < 0);
		Assert.Equal(0, presentadorCarteles.puntosCombo);
	}

	[Fact]
	public void CombosAddPointsAndShowGrowingSigns()
	{
		Engine.Load("juego");
		int hits = 0;
		// Counts are totals of hits so far, spread over lanes 1, 2 and 3 in turn, with the score
		// and sign expected after each.
		foreach (var (count, score, sign) in new[] { (3, 300, "combo"), (7, 800, "combo2"), (12, 1675, "combo3") })
		{
			AudioSource.played.Clear();
			for (; hits < count; hits++)
				Hit(1 + hits % 3);
			Engine.Frame();
			Assert.Equal(score, BOTONESyPUNTOS.puntosActual);
			Assert.Contains("combo", Played());
			Find(sign);
		}
		Engine.Wait(0.5f);
		Assert.True(Find("combo3").transform.localScale.x > 1.9f);
		Engine.Wait(0.5f);
		Assert.DoesNotContain(GameObject.live, obj => obj.name.StartsWith("combo"));
	}

	[Fact]
	public void GameOverKeepsTheBeatenRecordAndRetries()
	{
		PlayerPrefs.SetInt("record", 1000);
		Engine.Load("juego");
		Hit(1);
		// 1500 frames with no more taps.
		Engine.Wait(30);
		Assert.True(medidor.perdio);
		Assert.Single(Played(), "perdio");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1000, PlayerPrefs.GetInt("record"));
		// Zeroed so the tap below must write the record from the 75 scored by the one hit.
		PlayerPrefs.SetInt("record", 0);
		Engine.Frame(new Vector2(300, 290));
		Assert.Equal(75, PlayerPrefs.GetInt("record"));
		Engine.Frame();
		Assert.Equal(new[] { "[boton3]", "[boton2]", "[boton1]", "Score  0/ Record 75" }, GUI.drawn);
		Engine.Frame(key: KeyCode.Escape);
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void FloorTurnsAndEqualizerStepsThroughItsCells()
	{
		Engine.Load("juego");
		Engine.Wait(1);
		Assert.Equal(5f, Find("piso").transform.rotation.eulerAngles.y, 3);
		// 50 frames, one second, of the equalizer's main texture offset.
		Vector2[] offsets = Enumerable.Range(0, 50).Select(frame => { Engine.Frame(); return Find("ecualizador").GetComponent<Renderer>().material.offsets["_MainTex"]; }).ToArray();
		Assert.Equal(new[] { 0f, 0.25f, 0.5f, 0.75f }, offsets.Select(offset => offset.x).Distinct().OrderBy(x => x));
		Assert.All(offsets, offset => Assert.Equal(0.75f, offset.y));
	}
}
