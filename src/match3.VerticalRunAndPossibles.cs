/*
 * Finds vertical gem runs and decides whether the board still offers a move, on a grid stored
 * column by column and read through cell. getMatchVert walks toward higher rows from one cell and
 * refills the shared matchIndVert field with positions parallel to the values it returns. isLucky
 * tests whether a cell already lies in a straight line of three equal gems. lookForPossibles scans
 * eligible cells and reports true at the first bomb or near-match shape it finds. getMatchVert and
 * lookForPossibles skip the locked rectangle, but only while addMode is set.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

public partial class match3 : MonoBehaviour {

	public virtual Array getMatchVert(object col, object row) {
		int c = RuntimeServices.UnboxInt32(col);
		int r = RuntimeServices.UnboxInt32(row);
		// The origin cell is always the first entry, so a lone gem still yields a one-element
		// result.
		Array a = new Array(new object[] { cell(grid, c, r) });
		// Overwritten on every call, so callers must read it before the next call replaces it.
		matchIndVert = new Array(new object[] { new Vector2(c, r) });
		for (int b = 1; ((r + b) < fieldRows); b++) {
			// Bombs, "unUsed", "null" or a blocked origin end the run at once, leaving only the
			// origin.
			if (same(cell(grid, c, r), cell(grid, c, r + b)) && !same(cell(grid, c, r), "GemBomb01") && !same(cell(grid, c, r), "GemBomb02")
			&& !same(cell(grid, c, r), "GemBomb03") && !same(cell(grid, c, r), "GemBomb04") && !same(cell(grid, c, r), "unUsed") && !same(cell(grid, c, r), "null") && !RuntimeServices.ToBool(cell(cellBlocksArray, c, r))) {
				// A next cell with no sprite is appended without the block, animation or lock
				// checks below.
				if (RuntimeServices.ToBool(cell(spriteArray, c, r + b))) {
					if (!RuntimeServices.ToBool(cell(cellBlocksArray, c, r + b))) {
						if (same(cell(animFieldArray, c, r), 0) && same(cell(animFieldArray, c, r + b), 0)) {
							// Bounds are inclusive: with Rmin 2 and Rmax 4, rows 2 to 4 stop the
							// run in addMode.
							if ((r + b > fieldLockedRmin - 1) && (r + b) < (fieldLockedRmax + 1) && (c > (fieldLockedCmin - 1)) && (c < (fieldLockedCmax + 1)) && addMode) {
								break;
							}
							a.Push(cell(grid, c, r + b));
							matchIndVert.Push(new Vector2(c, (r + b)));
						} else break;
					} else break;
				} else {
					a.Push(cell(grid, c, r + b));
					matchIndVert.Push(new Vector2(c, (r + b)));
				}
			} else break;
		}
		// Example: equal gems at rows 3, 4, 5 and a different one at row 6 return three values.
		return a;
	}


	public virtual bool isLucky(int col, int row) {
		// Counts the cell itself, then up to two equal, non-animating neighbours on each side.
		int li = 1;
		for (int i = 1; i < 3; i++) {
			if (col + i < fieldCols) {
				// Setting the index to 9 ends the loop, so counting stops at the first mismatch or
				// edge.
				if (same(cell(grid, col, row), cell(grid, col + i, row)) && same(cell(animFieldArray, col, row), 0) && same(cell(animFieldArray, col + i, row), 0)) li++;
				else i = 9;
			} else i = 9;
		}

		for (int j = 1; j < 3; j++) {
			if (col - j >= 0) {
				if (same(cell(grid, col, row), cell(grid, col - j, row)) && same(cell(animFieldArray, col, row), 0) && same(cell(animFieldArray, col - j, row), 0)) li++;
				else j = 9;
			} else j = 9;
		}

		// The vertical count runs only when the horizontal one found fewer than three.
		if (li < 3) {
			int lj = 1;
			for (int k = 1; k < 3; k++) {
				if (row + k < fieldRows) {
					if (same(cell(grid, col, row), cell(grid, col, row + k)) && same(cell(animFieldArray, col, row), 0) && same(cell(animFieldArray, col, row + k), 0)) lj++;
					else k = 9;
				} else k = 9;
			}

			for (int l = 1; l < 3; l++) {
				if (row - l >= 0) {
					if (same(cell(grid, col, row), cell(grid, col, row - l)) && same(cell(animFieldArray, col, row), 0) && same(cell(animFieldArray, col, row - l), 0)) lj++;
					else l = 9;
				} else l = 9;
			}
			return (lj >= 3 || li >= 3);
		} else {
			return true;
		}
	}

	public virtual bool lookForPossibles() {
		for (int i = 0; i < fieldCols; i++) {
			for (int j = 0; j < fieldRows; j++) {
				if (i > (fieldLockedCmin - 1) && i < (fieldLockedCmax + 1) && j > (fieldLockedRmin - 1) && j < (fieldLockedRmax + 1) && addMode) continue;
				// Only cells that are used, unblocked and cloud-free are tested.
				if (!same(cell(grid, i, j), "unUsed") && !RuntimeServices.ToBool(cell(cellBlocksArray, i, j)) && same(cell(cellCloudArray, i, j), 0)) {
					if (same(cell(grid, i, j), "GemBomb01") || same(cell(grid, i, j), "GemBomb02") || same(cell(grid, i, j), "GemBomb03") || same(cell(grid, i, j), "GemBomb04")) return true;
					// The three alternative offsets all touch (i-1, j), so that cell must be
					// usable too.
					if (matchPattern((uint)i, (uint)j, offsets(new int[] { 1, 0 }), offsets(new int[] { -2, 0 }, new int[] { -1, -1 }, new int[] { -1, 1 })))
						if (!same(cell(grid, i - 1, j), "unUsed") && !RuntimeServices.ToBool(cell(cellBlocksArray, i - 1, j)) && same(cell(cellCloudArray, i - 1, j), 0)) return true;
					// Alternatives (2,-1), (2,1) and (3,0) surround (i+2, j), the cell checked
					// next.
					if (matchPattern((uint)i, (uint)j, offsets(new int[] { 1, 0 }), offsets(new int[] { 2, -1 }, new int[] { 2, 1 }, new int[] { 3, 0 })))
						if (!same(cell(grid, i + 2, j), "unUsed") && !RuntimeServices.ToBool(cell(cellBlocksArray, i + 2, j)) && same(cell(cellCloudArray, i + 2, j), 0)) return true;
					// Gap pattern: the pair is two apart and (i+1, j) is the cell between them.
					if (matchPattern((uint)i, (uint)j, offsets(new int[] { 2, 0 }), offsets(new int[] { 1, -1 }, new int[] { 1, 1 })))
						if (!same(cell(grid, i + 1, j), "unUsed") && !RuntimeServices.ToBool(cell(cellBlocksArray, i + 1, j)) && same(cell(cellCloudArray, i + 1, j), 0)) return true;
					// Vertical mirrors of the three horizontal shapes follow, checking (i, j-1),
					// (i, j+2) and (i, j+1).
					if (matchPattern((uint)i, (uint)j, offsets(new int[] { 0, 1 }), offsets(new int[] { 0, -2 }, new int[] { -1, -1 }, new int[] { 1, -1 })))
						if (!same(cell(grid, i, j - 1), "unUsed") && !RuntimeServices.ToBool(cell(cellBlocksArray, i, j - 1)) && same(cell(cellCloudArray, i, j - 1), 0)) return true;
					if (matchPattern((uint)i, (uint)j, offsets(new int[] { 0, 1 }), offsets(new int[] { -1, 2 }, new int[] { 1, 2 }, new int[] { 0, 3 })))
						if (!same(cell(grid, i, j + 2), "unUsed") && !RuntimeServices.ToBool(cell(cellBlocksArray, i, j + 2)) && same(cell(cellCloudArray, i, j + 2), 0)) return true;
					if (matchPattern((uint)i, (uint)j, offsets(new int[] { 0, 2 }), offsets(new int[] { -1, 1 }, new int[] { 1, 1 })))
						if (!same(cell(grid, i, j + 1), "unUsed") && !RuntimeServices.ToBool(cell(cellBlocksArray, i, j + 1)) && same(cell(cellCloudArray, i, j + 1), 0)) return true;
				}
			}
		}
		return false;
	}

	private static object cell(Array field, int col, int row) {
		// Column-major: the outer index is the column, the inner one the row.
		return ((IList)field[col])[row];
	}

	private static bool same(object left, object right) {
		// Uses runtime equality, so a boxed animation value compares equal to the literal 0.
		return RuntimeServices.EqualityOperator(left, right);
	}

	private static Array offsets(params int[][] rows) {
		return rows;
	}
}
