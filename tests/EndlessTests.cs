using UnityEngine;
using Xunit;

public class EndlessTests : SceneTest
{
	[Fact]
	public void EachEmptyFieldBringsALargerWave()
	{
		Open("EndLessScene");
		for (int wave = 1; wave <= 3; wave++)
		{
			Do("show");
			var enemies = GameObject.FindGameObjectsWithTag("Enemy");
			Assert.Equal(2 * wave, enemies.Length);
			Assert.True(Drawn("label def \"WAVE " + wave + "\""));
			// The shooting code, which is not part of this project, counts each kill.
			foreach (var enemy in enemies)
				Do("hide " + enemy.name);
			SpawnStags.enemykilled += enemies.Length;
		}
		// The fourth wave, of 8, is on the field, and its banner is gone after 3 s.
		Do("wait 3.5");
		Assert.False(Drawn("label def \"WAVE"));
		Assert.True(Drawn("label lablestyle \"0/8\""));
	}
}
