/*
 * A contract for any component that exposes one parameterless Move call.
 */
using UnityEngine;

public interface IMove{

	void Move();
}
