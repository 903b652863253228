using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

public partial class match3 : MonoBehaviour
{
    public virtual bool matchPattern(uint col, uint row, Array mustHave, Array needOne)
    {
        throw new NotImplementedException();
    }

    public virtual void Bomb01(uint col, uint row)
    {
        throw new NotImplementedException();
    }

    public virtual void Bomb02(uint col1, uint row1, uint col2, uint row2)
    {
        throw new NotImplementedException();
    }

    public virtual void Bomb03(uint col, uint row, string kind)
    {
        throw new NotImplementedException();
    }

    public virtual void Bomb04(uint col1, uint row1, uint col2, uint row2)
    {
        throw new NotImplementedException();
    }

    public virtual void ChainBombs()
    {
        throw new NotImplementedException();
    }
}
