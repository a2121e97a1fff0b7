/*
 * Reads the capacity of a Pool obtained through a Variable and writes it to an output Variable.
 * Execute resolves the pool and hands off to the static ExecuteWith, which other code can also
 * call directly.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en", "Gets the maximum number of objects in the specified @GameFlow{Pool} component.")]
	[Help("es", "Devuelve el número máximo de objetos en el @GameFlow{Pool} especificado.")]
	public class GetPoolCapacity : Action, IExecutableInEditor
	{
		[SerializeField]
		private Pool _pool;

		[SerializeField]
		private Variable _poolVar;

		[SerializeField]
		private Variable _output;

		public override void Execute()
		{
			ExecuteWith(_poolVar.GetValue(_pool) as Pool, _output);
		}

		public static void ExecuteWith(Pool pool, Variable output)
		{
			// A missing pool or output leaves the output untouched instead of writing a default.
			if(pool == null || output == null) {
				return;
			}

			output.SetValue(pool.capacity);
		}
	}
}
