using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Actors.</summary>
public class ActorTests : SceneTest
{
	static readonly Vector3 Far = new Vector3(0, 0, 10);

	[Fact]
	public void NewMovement2AcceleratesCapsSlowsAndTurns()
	{
		// After five frames the speed must sit at the cap, maxSpd 3. One frame without input then
		// takes friction off: 3 − 0.5 = 2.5. One second of full Turning with turnSpeed 2 must then
		// bring the yaw to 90 degrees, to one decimal place.
		Main_Menu.turnSpeed = 2;
		var cell = Put<NewMovement2>(set: m => { m.acceleration = 1; m.maxSpd = 3; m.friction = 0.5f; });
		Host.Axes["Vertical"] = 1;
		Host.Frame(5);
		Assert.Equal((3f, 0.24f), (cell.verticalSpd, Round(cell.transform.position.z)));
		Host.Axes.Clear();
		Host.Frame();
		Assert.Equal(2.5f, cell.verticalSpd);
		Host.Axes["Turning"] = 1;
		Host.Run(1);
		Assert.Equal(90, cell.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void KnockbackZonePushesTheTargetsSpeeds()
	{
		// The target starts at speed 1, and the zone's force 5 must add to the vertical speed
		// only: 1 + 5 = 6, with the other two speeds left at 0.
		var cell = Put<NewMovement2>("Player", new Vector3(0, 0, 2));
		cell.verticalSpd = 1;
		var zone = Put<KnockbackZone>(set: k => k.force = 5);
		Host.Trigger(zone.gameObject, cell.gameObject);
		Assert.Equal((6f, 0f, 0f), (Round(cell.verticalSpd), Round(cell.horizontalSpd), Round(cell.depthSpd)));
	}

	[Fact]
	public void FPSWalkerFallsWalksAndJumps()
	{
		// Starting one unit up, the walker must be at y 0 after half a second. One second of
		// forward input must then carry it about 6 along z, and five frames of Jump must lift it
		// above 0.5.
		var walker = Put<FPSWalker>(at: new Vector3(0, 1, 0));
		Host.Run(0.5f);
		Assert.Equal(0, walker.transform.position.y);
		Host.Axes["Vertical"] = 1;
		Host.Run(1);
		Assert.Equal(6, walker.transform.position.z, 0);
		Host.Buttons.Add("Jump");
		Host.Frame(5);
		Assert.True(walker.transform.position.y > 0.5f);
	}

	[Fact]
	public void NewMovementPlaysTheAnimationOfTheKey()
	{
		// Each held key must start its own animation: w plays Forward, and adding d while w is
		// still held must switch to Right.
		var cell = Put<NewMovement>(set: m => { m.gameObject.AddComponent<Animation>(); m.ForwardAnimation = "Forward"; m.RightAnimation = "Right"; });
		Host.Keys.Add("w");
		Host.Frame();
		Assert.True(cell.animation.IsPlaying("Forward"));
		Host.Keys.Add("d");
		Host.Frame();
		Assert.True(cell.animation.IsPlaying("Right"));
	}

	[Fact]
	public void SmoothFollowAndCameraChanging()
	{
		// With the player at (1, 0, 1), the follower must settle within 0.05 after three seconds
		// at (1, 5, −9), 5 above and 10 behind along z, facing the player.
		var player = Thing("Player", new Vector3(1, 0, 1));
		var follow = Put<SmoothFollow>();
		Host.Run(3);
		Near(new Vector3(1, 5, -9), follow.transform.position, 0.05f);
		Near((player.transform.position - follow.transform.position).normalized, follow.transform.forward);
		Camera one = Put<Camera>(), two = Put<Camera>();
		// The second camera starts off, so pressing Jump must swap which of the two cameras is
		// enabled.
		two.enabled = false;
		Put<CameraChanging>(set: c => { c.camera1 = one.gameObject; c.camera2 = two.gameObject; });
		Host.Buttons.Add("Jump");
		Host.Frame(3);
		Assert.True(!one.enabled && two.enabled);
	}

	[Fact]
	public void OneReturnPressOneShot()
	{
		Put<Shooting>(set: s => s.newPrefab = Prefab("Shot"));
		// A frame runs before the first press. The second Count is read straight after the
		// presses, with no Host.Frame call between, and space must not shoot, so the second Return
		// alone brings the total to 2.
		Host.Frame();
		Host.Press("return");
		Host.Frame();
		Assert.Equal(1, Count("Shot"));
		Host.Press("space");
		Host.Press("return");
		Assert.Equal(2, Count("Shot"));
	}

	[Fact]
	public void SpawnersFollowTheMenuChoices()
	{
		(Main_Menu.cellChoice, Main_Menu.enemyChoice, Main_Menu.randomEnemy) = (2, 2, 1);
		Put<PlayerSpawner>(set: s => { s.player1 = Prefab("P1"); s.player2 = Prefab("P2"); s.player3 = Prefab("P3"); });
		Put<AllySpawner>(set: s => { s.ally1 = Prefab("A1"); s.ally2 = Prefab("A2"); s.ally3 = Prefab("A3"); s.ally4 = Prefab("A4"); });
		Put<EnemySpawner>(set: s => { s.prefab1 = Prefab("E1"); s.prefab2 = Prefab("E2"); s.prefab3 = Prefab("E3"); });
		Assert.Equal(1, Count("E2"));
		Put<TimedSpawner>(set: s => { s.timeOut = 1; s.prefab21 = Prefab("T21"); s.ally = true; });
		Host.Run(0.9f);
		Assert.Equal((1, 1, 0), (Count("P3"), Count("A3"), Count("T21")));
		Host.Run(0.2f);
		Assert.Equal(1, Count("T21"));
	}

	[Fact]
	public void SpawnerChoicesForTheFirstCellAndEnemy()
	{
		(Main_Menu.cellChoice, Main_Menu.enemyChoice, Main_Menu.randomEnemy) = (1, 1, 2);
		Put<PlayerSpawner>(set: s => { s.player1 = Prefab("P1"); s.player2 = Prefab("P2"); });
		Put<AllySpawner>(set: s => { s.ally1 = Prefab("A1"); s.ally2 = Prefab("A2"); });
		Put<EnemySpawner>(set: s => s.prefab1 = Prefab("E1"));
		Put<TimedSpawner>(set: s => { s.prefab12 = Prefab("T12"); s.ally = true; });
		Host.Frame(2);
		Assert.Equal(new[] { 0, 1, 0, 1, 1, 1 }, new[] { "P1", "P2", "A1", "A2", "E1", "T12" }.Select(Count));
	}

	[Fact]
	public void TimedSpawnsAndRemovals()
	{
		// The random spawner must make 8 copies in its first frame, a 9th by 1.05 seconds and a
		// 10th by 3.05. randomPositionFactor 1 keeps each copy within 1 of Far with z unchanged,
		// so the spread is in x and y only.
		Put<RandomSpawner>(at: Far, set: r => { r.NewPrefab = Prefab("R"); r.randomPositionFactor = 1; r.TimeOut1 = 1; r.TimeOut10 = 3; });
		// With one Survivor in the scene, the spawner that requires 1 must reinforce and the one
		// that requires 2 must not. That spawner and the producer with enemyMax 0 share the Never
		// prefab, whose count must stay 0.
		Put<ConditionalSpawner>(set: c => { c.timeOut = 1; c.requiredTag = "Survivor"; c.requiredSurvivors = 1; c.newPrefab = Prefab("Reinforcement"); });
		Put<ConditionalSpawner>(set: c => { c.timeOut = 1; c.requiredTag = "Survivor"; c.requiredSurvivors = 2; c.newPrefab = Prefab("Never"); });
		Thing("Survivor");
		var crash = Put<TimedObjectproducer>(set: t => t.explosionPrefab = Prefab("Spark"));
		Put<TimedObjectproducer2>(set: t => { t.timeOut = 2; t.newPrefab = Prefab("Two"); });
		Put<TimedObjectproducer3>(set: t => { t.targetTag = "Survivor"; t.enemyMax = 1; t.newPrefab = Prefab("Three"); });
		Put<TimedObjectproducer3>(set: t => { t.targetTag = "Survivor"; t.enemyMax = 0; t.newPrefab = Prefab("Never"); });
		Put<TimedObjectproducer4>(at: Far, set: t => { t.offset = Vector3.up; t.newPrefab = Prefab("Four"); });
		Host.Collide(crash.gameObject, Thing("Wall"), Vector3.zero);
		// The crash with the wall must make one Spark and leave its producer alive. After three
		// seconds in all, the destructor with timeOut 2 must be gone while its detached child
		// remains.
		var parent = Put<TimedObjectDestructor>(set: t => { t.timeOut = 2; t.detachChildren = true; });
		var child = Thing("Child");
		child.transform.parent = parent.transform;
		var bomb = Put<TimedObjectDestructor2>(set: t => t.explosionPrefab = Prefab("Boom"));
		Host.Frame();
		Assert.Equal(8, Count("R"));
		Host.Run(1.05f);
		// At 1.05 seconds, Two is not yet made because its timeOut is 2. Four stands one unit
		// above Far, from the offset, and the bomb has become one Boom.
		Assert.Equal(new[] { 9, 1, 0, 1, 0, 1, 1, 1 }, new[] { "R", "Reinforcement", "Never", "Spark", "Two", "Three", "Four", "Boom" }.Select(Count));
		// A destroyed object compares equal to null through the stub's Object operator, which is
		// how removal is checked here.
		Assert.True(bomb == null && crash != null);
		Assert.True(GameObject.FindGameObjectsWithTag("R").All(r => Mathf.Abs(r.transform.position.z - 10) < 1e-4 && (r.transform.position - Far).magnitude <= 1));
		Near(new Vector3(0, 1, 10), GameObject.FindGameObjectWithTag("Four").transform.position);
		Host.Run(2);
		Assert.Equal((10, 1), (Count("R"), Count("Two")));
		Assert.True(parent == null && child != null);
		// A second bomb is placed late: after half a second, one frame run with Host.FrameTime at
		// 1 must make it explode, for two Booms in all.
		Put<TimedObjectDestructor2>(set: t => t.explosionPrefab = Prefab("Boom"));
		Host.Run(0.5f);
		Host.FrameTime = 1;
		Host.Frame();
		Assert.Equal(2, Count("Boom"));
	}

	[Fact]
	public void FungusSpreadsUpToMaxAndNotThroughAnObstacle()
	{
		// The daughter prefab carries the parent's own tag, so Count of Fungus and of Mold
		// includes the spread copies.
		System.Action<Fungus_Propagation> fungus = f => { f.daughter = Prefab(f.tag); f.effect = Prefab("Spore"); f.timeOut = 3; f.repeatTimes = 3; f.spread = 3; f.max = 1; f.height = 1; f.transform.localScale = new Vector3(2, 2, 2); };
		Put("Fungus", set: fungus);
		var blocked = new Vector3(100, 0, 0);
		Put("Mold", blocked, fungus);
		// Eight walls with colliders stand every 45 degrees at radius 2 around the Mold. After 16
		// seconds the Mold must still be alone, while the open Fungus has spread once, with one
		// Spore.
		for (int i = 0; i < 8; i++)
			Thing("Wall", blocked + Quaternion.Euler(0, 45 * i, 0) * new Vector3(0, 0, 2)).AddComponent<Collider>();
		Host.Run(16);
		Assert.Equal((2, 1, 1), (Count("Fungus"), Count("Spore"), Count("Mold")));
	}

	[Fact]
	public void ChasersTurnToAndMoveTowardTheNearestTarget()
	{
		var near = Thing("Bacterium", new Vector3(0, 0, 5));
		Thing("Bacterium", new Vector3(0, 0, -20));
		var tags = Put<ChasingScriptTags>(set: c => { c.gameObject.AddComponent<Animation>(); c.spd = 1; c.targetTag = "Bacterium"; c.newPrefab = Prefab("Converted"); c.animationName = "Eat"; });
		var look = Put<LookAtTag>(at: new Vector3(5, 0, 0), set: l => l.targetTag = "Bacterium");
		var still = Put<ChasingScriptTagsNoDestroy>(at: new Vector3(0, 0, 3), set: c => { c.spd = 1; c.targetTag = "Bacterium"; c.minDist = 3; });
		var flee = Put<FleeingScript>(set: f => f.target = near.transform);
		var plain = Put<ChasingScript>(at: new Vector3(5, 0, 5), set: c => { c.spd = 1; c.chasingTarget = near.transform; });
		// After one second at speed 1, the tag chaser is at (0, 0, 1) facing +z, and the watcher
		// at (5, 0, 0) faces (−5, 0, 5) normalised. The script at z 3 stays put, since its target
		// 2 away is inside minDist 3. The fleer backs off to z −2, and the plain chaser moves 1
		// toward x 0.
		Host.Run(1);
		Near(new Vector3(0, 0, 1), tags.transform.position);
		Near(Vector3.forward, tags.transform.forward);
		Near(new Vector3(-1, 0, 1).normalized, look.transform.forward);
		Near(new Vector3(0, 0, 3), still.transform.position);
		Near(new Vector3(0, 0, -2), flee.transform.position);
		Near(new Vector3(4, 0, 5), plain.transform.position);
		// Contact must replace the bacterium with Converted in its place and play Eat. The only
		// target left is then at z −20, so within a second the chaser must head back below z 0.8.
		Host.Trigger(tags.gameObject, near);
		Host.Frame();
		Near(new Vector3(0, 0, 5), GameObject.FindGameObjectWithTag("Converted").transform.position);
		Assert.True(tags.animation.IsPlaying("Eat"));
		Host.Run(1);
		Assert.True(tags.transform.position.z < 0.8f);
	}

	[Fact]
	public void RandomEnemyAndSelfDestroyingChasersConvertOnContact()
	{
		// randomEnemy 2 must send the chaser after targetTag2, Cell B at z −5, so one second moves
		// it to z −1.
		Main_Menu.randomEnemy = 2;
		GameObject a = Thing("Cell A", new Vector3(0, 0, 5)), b = Thing("Cell B", new Vector3(0, 0, -5));
		var chaser = Put<RandomEnemyChasing>(set: r => { r.gameObject.AddComponent<Animation>(); r.spd = 1; r.targetTag = "Cell A"; r.targetTag2 = "Cell B"; r.newPrefab = Prefab("Infected Cell"); });
		Host.Run(1);
		Near(new Vector3(0, 0, -1), chaser.transform.position);
		// Contact turns each target into the chaser's prefab. The self-destroying chaser also
		// removes itself, while the other chaser stays.
		Host.Trigger(chaser.gameObject, b);
		var self = Put<ChasingScriptTagsSelfDestroy>(set: c => { c.spd = 1; c.targetTag = "Cell A"; c.newPrefab = Prefab("Dead"); });
		Host.Trigger(self.gameObject, a);
		Host.Frame();
		Assert.Equal((1, 0, 1, 0), (Count("Infected Cell"), Count("Cell B"), Count("Dead"), Count("Cell A")));
		Assert.True(self == null && chaser != null);
	}

	[Fact]
	public void ContactSwapsExplodeOnTheirContacts()
	{
		var boom = Prefab("Boom");
		var at = new Vector3(3, 0, 0);
		var any = Put<DestroyCreate>(at: at, set: d => d.explosionPrefab = boom);
		var trigger = Put<DestroyCreateTrigger>(set: d => d.explosionPrefab = boom);
		var friendly = Put<DestroyCreate1>(set: d => { d.explosionPrefab = boom; d.friendTags = new[] { "Friend", "Ally" }; });
		var capped = Put<DestroyCreate2>(set: d => { d.newPrefab = boom; d.enemyTag = "Boom"; d.enemyMax = 3; d.friendTag = "Friend"; });
		var character = Put<DestroyCreateCharacter>(set: d => d.explosionPrefab = boom);
		// In the first round every contact is with something that must be spared: Ally and Friend
		// as friends, Enemy for the character script, Friend for the selective one. So no Boom
		// appears.
		var selective = Put<SelectiveDestroyCreate>(set: d => { d.targetTag = "Enemy"; d.newPrefab = boom; });
		GameObject friend = Thing("Friend"), enemy = Thing("Enemy");
		Host.Trigger(friendly.gameObject, Thing("Ally"));
		Host.Trigger(capped.gameObject, friend);
		Host.ControllerHit(character.gameObject, enemy);
		Host.Trigger(selective.gameObject, friend);
		Host.Frame();
		Assert.Equal(0, Count("Boom"));
		// In the second round, four scripts touch Enemy and the character script hits Player,
		// making five Booms, one at x 3 where DestroyCreate stood. The capped script touches Enemy
		// only after that frame, with five Booms above its enemyMax 3, so it adds none and
		// survives.
		foreach (var swap in new Component[] { any, trigger, friendly, selective }) Host.Trigger(swap.gameObject, enemy);
		Host.ControllerHit(character.gameObject, Thing("Player"));
		Host.Frame();
		Host.Trigger(capped.gameObject, enemy);
		Host.Frame();
		Assert.Equal(5, Count("Boom"));
		Assert.Contains(GameObject.FindGameObjectsWithTag("Boom"), g => g.transform.position.x == 3);
		Assert.True(any == null && trigger == null && friendly == null && character == null && selective == null && capped != null);
	}

	[Fact]
	public void ReplacersSwapThemselvesAndTheOther()
	{
		var replace = Put<ReplaceOnCollisionTrigger>(set: r => r.newPrefab = Prefab("Replaced"));
		var delayed = Put<DelayedReplacer>(set: r => { r.newPrefab = Prefab("Late"); r.timeOut = 1; });
		var destroyer = Put<CollisionDestroyer>(set: r => r.newPrefab = Prefab("Debris"));
		// The touched Cells must be gone after the first frame, while Late and Debris appear only
		// after about a second. All three scripts end destroyed.
		Host.Trigger(replace.gameObject, Thing("Cell"));
		Host.Trigger(delayed.gameObject, Thing("Cell"));
		Host.Collide(destroyer.gameObject, Thing("Wall"), Vector3.zero);
		Host.Frame();
		Assert.Equal((0, 1, 0, 0), (Count("Cell"), Count("Replaced"), Count("Late"), Count("Debris")));
		Host.Run(1.05f);
		Assert.Equal((1, 1), (Count("Late"), Count("Debris")));
		Assert.True(replace == null && delayed == null && destroyer == null);
	}

	[Fact]
	public void ContactResponderBranches()
	{
		// A fresh responder meets each contact. The Indestructable thing must survive, while
		// Player, Bacterium and Cell are removed and Infected, Colony and a Defeat at the player's
		// position appear. Every responder ends destroyed.
		System.Func<GameObject> responder = () => Put<ContactResponder>(set: c => { c.newPrefab = Prefab("Infected"); c.defeatPrefab = Prefab("Defeat"); c.bacteriumPrefab = Prefab("Colony"); }).gameObject;
		var wall = Thing("Indestructable");
		Host.Trigger(responder(), wall);
		Host.Trigger(responder(), Thing("Player", new Vector3(2, 0, 0)));
		Host.Trigger(responder(), Thing("Bacterium"));
		Host.Trigger(responder(), Thing("Cell"));
		Host.Frame();
		Assert.True(wall != null);
		Assert.Equal(new[] { 0, 0, 0, 2, 1, 1 }, new[] { "Player", "Bacterium", "Cell", "Infected", "Defeat", "Colony" }.Select(Count));
		Near(new Vector3(2, 0, 0), GameObject.FindGameObjectWithTag("Defeat").transform.position);
		Assert.Empty(Object.FindObjectsOfType(typeof(ContactResponder)));
	}

	[Fact]
	public void SpawnLimitersCapInfections()
	{
		// enemyLimit 2 caps Infected. The first Cell is converted, an extra Infected then reaches
		// the limit, and the next Cell survives. A Friend is never converted, and every limiter is
		// destroyed either way.
		System.Func<GameObject> limiter = () => Put<ContactSpawnLimiter>("Virus", set: c => { c.newPrefab = Prefab("Infected"); c.limitTag = "Infected"; c.enemyLimit = 2; c.indestructableTag = "Wall"; c.friendTag = "Friend"; }).gameObject;
		Host.Trigger(limiter(), Thing("Friend"));
		Host.Trigger(limiter(), Thing("Cell"));
		Host.Frame();
		Assert.Equal((1, 0, 1), (Count("Friend"), Count("Cell"), Count("Infected")));
		Thing("Infected");
		Host.Trigger(limiter(), Thing("Cell"));
		Host.Frame();
		Assert.Equal((1, 2), (Count("Cell"), Count("Infected")));
		Assert.Empty(Object.FindObjectsOfType(typeof(ContactSpawnLimiter)));
		System.Func<GameObject> spawnLimiter = () => Put<EnemySpawnLimiter>("Virus", set: c => { c.newPrefab = Prefab("Infected"); c.enemyTag = "Infected"; c.enemyMax = 3; c.friendTag = "Friend"; }).gameObject;
		// Two Infected already exist, so enemyMax 3 leaves room for one more, which the Tissue
		// contact must make.
		GameObject first = spawnLimiter(), virus = Thing("Virus");
		Host.Trigger(first, virus);
		Host.Trigger(spawnLimiter(), Thing("Tissue"));
		Host.Frame();
		Assert.Equal((1, 0, 3), (Count("Virus"), Count("Tissue"), Count("Infected")));
	}

	[Fact]
	public void ImpactsCollisionsAndDiverter()
	{
		var impact = Put<ProjectileImpactSpawner>(at: Far, set: p => { p.newPrefab = Prefab("Splash"); p.defeatPrefab = Prefab("Defeat"); p.TimeOut = 1; });
		Host.Trigger(impact.gameObject, Thing("Player"));
		Host.Frame();
		Assert.Equal((0, 1, 1), (Count("Player"), Count("Splash"), Count("Defeat")));
		Near(Far, GameObject.FindGameObjectWithTag("Splash").transform.position);
		// TimeOut 1 must remove the impact spawner within 1.05 seconds.
		Host.Run(1.05f);
		Assert.True(impact == null);
		// A Bacterium matches tag2, so the contact must make prefab2 Debris rather than Antibody,
		// and play Eat because animate is on.
		var player = Put<PlayerCollisions>(set: p => { p.gameObject.AddComponent<Animation>(); p.tag1 = "Virus"; p.tag2 = "Bacterium"; p.prefab1 = Prefab("Antibody"); p.prefab2 = Prefab("Debris"); p.animate = true; p.animationName = "Eat"; });
		Host.Trigger(player.gameObject, Thing("Bacterium", Far));
		Host.Frame();
		Assert.Equal((0, 1, 0), (Count("Bacterium"), Count("Debris"), Count("Antibody")));
		Assert.True(player.animation.IsPlaying("Eat"));
		var diverter = Put<Diverter>(set: d => { d.targetTag = "Cell"; d.rotation1 = d.rotation2 = d.rotation3 = 90; });
		var cell = Thing("Cell");
		// The turn must show at once, with no frame run, as a yaw of 90. Touching a Wall must then
		// destroy the diverter by the next frame.
		Host.Trigger(diverter.gameObject, cell);
		Assert.Equal(90, cell.transform.eulerAngles.y, 2);
		Host.Trigger(diverter.gameObject, Thing("Wall"));
		Host.Frame();
		Assert.True(diverter == null);
	}

	[Fact]
	public void AttackAnimationWaitsForAttacking()
	{
		var cell = Put<AttackAnimationPlayer>(set: a => { a.gameObject.AddComponent<Animation>(); a.animationName = "Swim"; });
		Host.Frame();
		Assert.True(cell.animation.IsPlaying("Swim"));
		// Swim must play when nothing else does, and once Attacking is playing the next frame must
		// leave it running.
		cell.animation.Play("Attacking");
		Host.Frame();
		Assert.True(cell.animation.IsPlaying("Attacking"));
	}
}
