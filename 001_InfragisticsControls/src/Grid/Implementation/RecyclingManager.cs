/*
 * Keeps a stack of released cell models for each style key, so a new cell of the same style can
 * reuse one. Enqueue marks a model recycled and pushes it; Dequeue pops the most recently released
 * model, or returns null.
 */
using System.Collections.Generic;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class RecyclingManager
	{
		private Dictionary<string, Stack<CellModel>> _pools;

		public RecyclingManager()
		{
			_pools = new Dictionary<string, Stack<CellModel>>();
		}

		public CellModel Dequeue(string id)
		{
			// An unseen key creates an empty pool and returns null, so the caller must build a new
			// model.
			if (!_pools.ContainsKey(id))
			{
				_pools.Add(id, new Stack<CellModel>());

				return null;
			}

			Stack<CellModel> queue = _pools[id];

			if (queue.Count > 0)
			{
				CellModel model = queue.Pop();

				if (model.State == ModelStates.Inview)
				{
					model.State = ModelStates.Recycled;
				}

				return model;
			}
			else
			{
				return null;
			}
		}

		public void Enqueue(CellModel model)
		{
			model.State = ModelStates.Recycled;

			if (!_pools.ContainsKey(model.StyleKey))
			{
				_pools.Add(model.StyleKey, new Stack<CellModel>());
			}

			_pools[model.StyleKey].Push(model);
		}
	}
}
