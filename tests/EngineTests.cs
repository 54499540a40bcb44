/*
 * Checks engine behaviour that the game's scripts rely on, each test building a bare object with
 * Build.Obj, adding one script and stepping the host's frames or clock. The door turns 10 degrees
 * a frame toward open while Mangueira.fase is 0 and back once it changes, BirdSpawn clones its
 * prefab on a timer, and DestroyParticles removes its object once the particle duration has
 * passed.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

// Engine behaviour the jobs rest on, seen through the game's own scripts.
public class EngineTests
{
	[Fact]
	public void HorseDoorOpensInTenDegreeStepsAndClosesThroughTheWrapPastZero()
	{
		Host host = Game.Start();
		Mangueira.fase = 0;
		HorseDoor door = Build.Obj("HorseDoor").Add<HorseDoor>();
		host.Frame();
		Assert.Equal(10, door.transform.eulerAngles.y, 3);
		host.Wait(0.2f);
		Assert.True(door.isDoorOpen);
		Assert.Equal(90, door.transform.eulerAngles.y, 3);
		Mangueira.fase = 1;
		host.Wait(0.1f);
		Assert.True(door.isDoorOpen);
		Assert.Equal(40, door.transform.eulerAngles.y, 3);
		// At a yaw of 5, a 10-degree step toward closed would wrap past zero, yet the door must
		// settle at 0 and report itself closed.
		door.transform.eulerAngles = new Vector3(0, 5, 0);
		host.Frame();
		Assert.False(door.isDoorOpen);
		Assert.Equal(0, door.transform.eulerAngles.y, 3);
		host.Wait(0.2f);
		Assert.Equal(0, door.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void BirdSpawnSpawnsEveryDelayAndEachSpawnDiesAfterTwiceIt()
	{
		Host host = Game.Start();
		GameObject prefab = Engine.Prefab("Birds", null);
		Build.Obj("BirdSpawn", 5, 0, 0).Add<BirdSpawn>(b => { b.prefab = prefab; b.timeDelay = 3; });
		// Spawned birds are counted by their "(Clone)" name.
		System.Func<int> birds = () => Engine.Objects.Count(g => g.name == "Birds(Clone)");
		host.Wait(2.9f);
		Assert.Equal(0, birds());
		host.Wait(0.2f);
		Assert.Equal(1, birds());
		Assert.Equal(5, GameObject.Find("Birds(Clone)").transform.position.x, 3);
		host.Wait(3f);
		Assert.Equal(2, birds());
		host.Wait(2.9f);
		Assert.Equal(2, birds());
	}

	[Fact]
	public void DestroyParticlesRemovesItsObjectOnceTheParticlesAreDead()
	{
		Host host = Game.Start();
		GameObject dust = Build.Obj("Poeira");
		dust.Add<ParticleSystem>(p => p.duration = 0.5f);
		dust.Add<DestroyParticles>();
		host.Wait(0.4f);
		Assert.NotNull(GameObject.Find("Poeira"));
		host.Wait(0.2f);
		Assert.Null(GameObject.Find("Poeira"));
	}
}
