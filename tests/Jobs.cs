using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jobs {

	[Fact]
	public void Spinner_turns_50_degrees_a_second() {
		Application.LoadLevel("empty");
		Host.TakeLevel();
		GameObject spinner = new GameObject("Spinner");
		spinner.AddComponent<NewBehaviourScript>();
		for (int i = 0; i < 30; i++) Host.Frame(1 / 30f);
		Assert.Equal(50 + 50 / 30f, spinner.transform.eulerAngles.y, 3);
	}
}
