/*
 * Runs a list of child actions side by side, driving each one through the same setup, first-step,
 * step and finished cycle that the executor uses for single actions. Setup runs for every child,
 * but the later stages only touch children enabled in the editor. The group counts as finished
 * once each enabled child has finished. It also exposes its children to the editor as a container
 * and forwards Break to its own container.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es", "Ejecuta todas las acciones activadas y contenidas en el grupo de manera simultánea.")]
	[Help("en", "Executes all enabled actions in the group simultaneously.")]
	public class Group : Action, IActionContainer, IBlockContainer, IExecutableInEditor 
	{
		/// <summary>
		/// Changed only through SetDirty and read back by IsDirty.
		/// </summary>
		private bool dirty = false;
		
	#region Variables

		[SerializeField]
		private List<Action> _actions = new List<Action>();
		
		#endregion
		#region Action containing
		
		// implement IActionContainer
		public List<Action> GetActions(int sectionIndex = 0)
		{
			// Returns the live list, so callers that edit it change the group itself. The section
			// index is ignored because the group has a single section.
			return _actions;
		}
		
		// implement IActionContainer
		public int GetActionCount(int sectionIndex = 0)
		{
			return ActionUtils.GetActionCount(this);
		}
		
		// implement IActionContainer
		public int GetActionSectionsCount()
		{
			return 1;
		}
		
		// implement IActionContainer
		public void ActionAdded(Action action, int sectionIndex = 0)
		{
		}
		
		#endregion
		#region GameFlow Action implementation
		
		/// <summary>
		/// 1. Setup
		/// </summary>
		public override void Setup()
		{
			for(int i = 0; i < _actions.Count; ++i)
			{
				ActionExecutor.SetupAction(_actions[i]);
			}
		}
		
		/// <summary>
		/// 2. FirstStep
		/// </summary>
		public override void FirstStep()
		{
			for(int i = 0; i < _actions.Count; ++i)
			{
				Action action = _actions[i];
				if(action.enabledInEditor){
					ActionExecutor.ExecuteActionFirstStep(action);
				}
			}
		}

		/// <summary>
		/// 3. Step
		/// </summary>
		public override void Step ()
		{
			for(int i = 0; i < _actions.Count; ++i)
			{
				Action action = _actions[i];
				// Children that have already finished are skipped, so they are not stepped again
				// while slower siblings keep running.
				if(action.enabledInEditor && !ActionExecutor.IsActionFinished(action)){
					ActionExecutor.ExecuteActionStep(action);
				}
			}
		}

		/// <summary>
		/// 4. isFinished
		/// </summary>
		public override bool Finished ()
		{
			// A disabled child never keeps the group running, and an empty list finishes at once.
			for(int i = 0; i < _actions.Count; ++i)
			{
				Action action = _actions[i];
				if(action.enabledInEditor && !ActionExecutor.IsActionFinished(action)){
					return false;
				}
			}
			return true;
		}

	#endregion

		public void Break()
		{
			// The group does not stop anything itself. It forwards to the enclosing container when
			// that is an IActionContainer; otherwise the call has no effect.
			IActionContainer container = this.container as IActionContainer;
			if(container != null){
				container.Break();
			}
		}
		
		// Implement IBlockContainer
		public void SetDirty(bool dirty)
		{
			this.dirty = dirty;
		}
		
		// Implement IBlockContainer
		public bool IsDirty()
		{
			return dirty;
		}

		// Implement IBlockContainer
		public bool Contains(Block block)
		{
			Action action = block as Action;
			return action != null && _actions.Contains(action);
		}
		
		// Implement IBlockContainer
		public List<Block> GetBlocks()
		{
			// Builds a new list on each call, so changes to it do not affect the group's actions.
			return new List<Block>(_actions.ToArray());
		}
	}
}
