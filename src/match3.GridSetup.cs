using UnityEngine;

/*
	This is a basic match 3 algorithm.  This script setups up a grid ands fills it with random
	gems.
*/

public partial class match3  : UnityEngine.MonoBehaviour{
	
	//reads the cell type of the current level at a grid location
	private static string levelCellName (int x, int y){
		return Boo.Lang.Runtime.RuntimeServices.GetSlice(levels.currentLevelcell[x], string.Empty, new object[]{y}) as string;
	}
	
	//Setup one grid of cells for each block of gems - grid cells can be turned off and on to give the gem field irregular shapes
	public virtual void  setupCellsGrid (){

		//create + initialize layout arrays
		cellArray = new UnityScript.Lang.Array();
		cellAliveArray = new UnityScript.Lang.Array();
		cellDarkArray = new UnityScript.Lang.Array();
		BlockedArray = new UnityScript.Lang.Array ();
		cellBlocksArray = new UnityScript.Lang.Array();
		cellCloudArray = new UnityScript.Lang.Array();
		
		animFieldArray = new UnityScript.Lang.Array();
		
		//loop through and create the grid - the columns (x)
		for ( int jX = 0;jX<fieldCols;jX++){
			//create a new array in the column location of the grid for rows (y)
			cellArray.Push(new UnityScript.Lang.Array());
			cellAliveArray.Push(new UnityScript.Lang.Array());
			cellDarkArray.Push(new UnityScript.Lang.Array());
			BlockedArray.Push(new UnityScript.Lang.Array()); 
			cellBlocksArray.Push(new UnityScript.Lang.Array());
			cellCloudArray.Push(new UnityScript.Lang.Array());
			animFieldArray.Push(new UnityScript.Lang.Array());
			
			//loop through the rows
			for (int jY = 0 ;jY<fieldRows;jY++){
				

				((UnityScript.Lang.Array)animFieldArray[jX])[jY]= 0 ;
				
				//create a cloud cell
				if(levelCellName(jX,jY)=="cell32" ||levelCellName(jX,jY)=="cell12"||levelCellName(jX,jY)=="cell02")
				{
					
					((UnityScript.Lang.Array)cellCloudArray[jX])[jY]= 1 ;
					
					// The cloud is placed at z 430, in front of the cell at 550, the dark overlay
					// at 545 and the block at 450, so draw order follows these depths.
					Instantiate((UnityEngine.Object)resourceAll[15], new Vector3((jX * spacing) + offsetX, (jY * spacing) + offsetY,430f), Quaternion.Euler(0, 0, 0));
					cloudsTrue = true ;
					cloudCount++ ;
					
				}
				else 
				{
					((UnityScript.Lang.Array)cellCloudArray[jX])[jY]= 0 ;
				}
				// cell array and create alive cells
				if(levelCellName(jX,jY) != "empty" && levelCellName(jX,jY) != "cell01" &&levelCellName(jX,jY) != "cell02" && levelCellName(jX,jY) != "blocked" && MoveCountMode == false){
					
					((UnityScript.Lang.Array)cellArray[jX])[jY] = 	Instantiate((UnityEngine.Object)resourceAll[0],new Vector3((jX * spacing)+offsetX, (jY * spacing)+offsetY,550f),Quaternion.Euler(90, 180, 0)) ;
					((UnityScript.Lang.Array)cellAliveArray[jX])[jY] = 1 ;
					// cellList counts alive cells; addSymbols only credits symbols once this count
					// is zero.
					cellList++ ;
					
					
					// Dark overlays are placed only on cells that also got an alive cell in the
					// branch above, so "cell32" is both a cloud and dark.
					if(levelCellName(jX,jY) == "cell3" || levelCellName(jX,jY) == "cell31"||levelCellName(jX,jY) == "cell32"){
						((UnityScript.Lang.Array)cellDarkArray[jX])[jY] =Instantiate((UnityEngine.Object)resourceAll[1],new Vector3((jX * spacing)+offsetX, (jY * spacing)+offsetY,545f),Quaternion.Euler(90, 180, 0)) ;
					}else {
						((UnityScript.Lang.Array)cellDarkArray[jX])[jY] = null ;
					}
					
				}
				else if(levelCellName(jX,jY) == "empty" || levelCellName(jX,jY) == "blocked" || levelCellName(jX,jY) == "cell01" ||levelCellName(jX,jY)=="cell02" || MoveCountMode)
				{
					((UnityScript.Lang.Array)cellArray[jX])[jY] = null ;
					((UnityScript.Lang.Array)cellAliveArray[jX])[jY] = 0 ;
					((UnityScript.Lang.Array)cellDarkArray[jX])[jY] = null ;
					
				}
				//create a blocks
				
				if(levelCellName(jX,jY)=="cell1" && MoveCountMode == false){
					
					((UnityScript.Lang.Array)cellBlocksArray[jX])[jY]= Instantiate((UnityEngine.Object)resourceAll[13],new Vector3((jX*spacing)+offsetX, (jY*spacing)+offsetY, 450f),Quaternion.Euler(90, 180, 0)) ;
					
				}else if (levelCellName(jX,jY)=="cell2" && MoveCountMode == false){
					((UnityScript.Lang.Array)cellBlocksArray[jX])[jY]= Instantiate((UnityEngine.Object)resourceAll[14],new Vector3((jX*spacing)+offsetX, (jY*spacing)+offsetY, 450f),Quaternion.Euler(90, 180, 0)) ;
				}else {
					((UnityScript.Lang.Array)cellBlocksArray[jX])[jY]= null ;
				}
				
				
				//render field
				if(levelCellName(jX,jY) != "blocked"){
					// The field cell prefab is reloaded for every non-blocked cell, and a
					// background tile at z 650 sits behind everything else.
					cellSprite=(GameObject)UnityEngine.Resources.Load("match3/field_cell");
					
					
					Instantiate(cellSprite,new UnityEngine.Vector3((jX*spacing)+offsetX, (jY*spacing)+offsetY, 650f),UnityEngine.Quaternion.Euler(90, 180, 0)) ;
					
				}
				
				// Seeds each column's blocked list with the sentinel 99 exactly once, on the first
				// row, so the first qualifying blocked row can overwrite slot 0 instead of
				// appending.
				if(((UnityScript.Lang.Array)BlockedArray[jX]).length == 0){
					((UnityScript.Lang.Array)BlockedArray[jX]).Push(99);
				}
				// A blocked cell below the column height and above row 2 records its row index;
				// rows 0 to 2 are never recorded.
				if(levelCellName(jX,jY)=="blocked" && jY<System.Convert.ToDouble(HeightArray[jX]) && jY > 2){
					// Slot 0 still holding 99 means no blocked row has been stored yet for this
					// column, so the first one replaces the sentinel and later ones are appended.
					if(object.Equals(((UnityScript.Lang.Array)BlockedArray[jX])[0], 99)){
						((UnityScript.Lang.Array)BlockedArray[jX])[0]=jY ;
					}else
					{
						((UnityScript.Lang.Array)BlockedArray[jX]).Push(jY);
					}
				}else if(levelCellName(jX,jY)=="blocked" && jY>=System.Convert.ToDouble(HeightArray[jX])){
					
					((UnityScript.Lang.Array)BlockedArray[jX]).Push(99);
					
				}
				
				
				
				
			}
			
		}
		
		// Pads every column's blocked list with 99 up to seven entries, so readers can index slots
		// 0 to 6 without a length check; lists already at seven or more are left as they are.
		for(var col =0 ;col<BlockedArray.length;col++){
			for(var pad =0 ;pad<7 ;pad++){
				if(((UnityScript.Lang.Array)BlockedArray[col]).length<7){
					((UnityScript.Lang.Array)BlockedArray[col]).Push(99);
				}
				
			}
		}
		
		
		
		
		
	}
	

	
	//Fill the grid with gems - if there's a match re-fill until there are no matches 
	public virtual void  setupGrid (){


		grid = new UnityScript.Lang.Array();
		spriteArray = new UnityScript.Lang.Array();
		
		int newGem  ;
		string gemName ;
		int jX  ;
		int jY ;
		
		//loop until there's no matches
		while(true){
			
			//fill the grid with random gems
			for(jX =0 ;jX<fieldCols+2;jX++){
				// The grid and sprite lists are never cleared between passes, so each retry
				// appends more columns after the earlier ones.
				grid.Push(new UnityScript.Lang.Array());
				spriteArray.Push(new UnityScript.Lang.Array());
				
				for (jY =0 ;jY<fieldRows;jY++){
					// Columns from fieldCols to fieldCols+1 are padding filled with "unUsed", so
					// lookups one or two columns past the field read a non-gem value.
					if(jX<fieldCols){
						if(levelCellName(jX,jY) != "blocked"){
							// Random.Range with ints excludes the upper bound, so with gemsLevel 2
							// and numGems 5 the index is 2 to 6.
							newGem = UnityEngine.Random.Range(0+gemsLevel,numGems+gemsLevel) ;
							gemName = (string)allGems[newGem] ;
							((UnityScript.Lang.Array)grid[jX])[jY]= gemName;
						}else{
							
							((UnityScript.Lang.Array)grid[jX])[jY]= "unUsed" ;
							
						}
						((UnityScript.Lang.Array)spriteArray[jX])[jY]= null ;
					}else{
						((UnityScript.Lang.Array)grid[jX])[jY]= "unUsed" ;
					}

				}
				
			}
			
			//replace matched gems with new random gems
			lookForMatches(0,fieldCols,0,fieldRows) ;
			
			if(matchGemIndList.length>0){
				for(var md=0;md<matchGemIndList.length;md++){
					// Each match group is a list of positions; every position in it gets a fresh
					// random gem, which may itself form a new match, so the check below runs
					// again.
					for(var jd=0;jd<System.Convert.ToInt32(UnityScript.Lang.UnityRuntimeServices.GetProperty(matchGemIndList[md], "length"));jd++){
						newGem = UnityEngine.Random.Range(0+gemsLevel,numGems+gemsLevel) ;
						gemName = (string)allGems[newGem] ;
						var matchGem = Boo.Lang.Runtime.RuntimeServices.GetSlice(matchGemIndList[md], string.Empty, new object[]{jd}) ;
						((UnityScript.Lang.Array)grid[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.GetProperty(matchGem, "x"))])[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.GetProperty(matchGem, "y"))]= gemName ;	
					}
				}
			}
			
			//if the grid has no matches && has possible moves - break from the loop
			if(lookForMatches(0,fieldCols,0,fieldRows).length == 0&& lookForPossibles() == true){
				
				break;
			}
			
		}
		
		//create gem prefabs and store their indexes in the spriteArray
		spriteArray = new  UnityScript.Lang.Array();
		// The ice layout is rebuilt here alongside the sprites, so it always matches the final
		// grid rather than any rejected pass.
		iceCellArray =  new  UnityScript.Lang.Array();
		//loop through the columns
		for(jX =0 ;jX<fieldCols;jX++){
			spriteArray.Push(new  UnityScript.Lang.Array());
			iceCellArray.Push(new  UnityScript.Lang.Array());
			//loop through the rows for each column
			for (jY =0 ;jY<fieldRows;jY++){
				
				//if it's a valid gem location - instantiate (create) and place a gem in the cell
				if((((UnityScript.Lang.Array)grid[jX])[jY] as string) != "unUsed"){
					
					var gemIndex = "match3/" + ((UnityScript.Lang.Array)grid[jX])[jY] ;
					gameSprite =(GameObject)UnityEngine.Resources.Load(gemIndex);
					((UnityScript.Lang.Array)spriteArray[jX])[jY]= Instantiate(gameSprite,new UnityEngine.Vector3((jX * spacing + offsetX),(jY * spacing+ offsetY),500f),UnityEngine.Quaternion.Euler(90, 180, 0)) ;
					
					///////////////////////////
					if(levelCellName(jX,jY)=="cell31" || levelCellName(jX,jY)=="cell11" || levelCellName(jX,jY)=="cell01" ){
						// The ice overlay is parented under the gem's "plane/gem" child so it
						// moves with the gem; its local x and z are then zeroed to centre it.
						var gemNode = ((GameObject)((UnityScript.Lang.Array)spriteArray[jX])[jY]).transform.Find("plane/gem") ;
						var ice = Instantiate((UnityEngine.Object)resourceAll[6],new UnityEngine.Vector3(0f, 0f,480f),UnityEngine.Quaternion.Euler(90, 180, 0)) as UnityEngine.GameObject;
						ice.transform.parent = gemNode.transform;
						var localPos = ice.transform.localPosition; localPos.x = 0f; ice.transform.localPosition=localPos; 
						localPos = ice.transform.localPosition; localPos.z = 0f;  ice.transform.localPosition=localPos; 
						
						
						// iceTrue and iceCounter are only ever raised here, so callers must reset
						// them before a new level.
						iceTrue = true ;
						iceCounter ++ ;
						
						((UnityScript.Lang.Array)iceCellArray[jX])[jY]= 1 ;
						
					}else{
						((UnityScript.Lang.Array)iceCellArray[jX])[jY]= 0 ;
					}
					
				}else{
					
					((UnityScript.Lang.Array)spriteArray[jX])[jY]= null ;
					((UnityScript.Lang.Array)iceCellArray[jX])[jY]= 0 ;
				}
			}
		}
		
	}
	
	
	
	//Fill the grid with random gems without checking for matches
	public virtual void  setupGridChaine (){
		
		
		// Unlike setupGrid this fills once and creates sprites immediately, so the starting board
		// may already contain matches or have no move.
		grid = new UnityScript.Lang.Array();
		spriteArray = new UnityScript.Lang.Array();
		// No ice in chain mode, but the falls and swaps carry the ice layout along.
		iceCellArray = new UnityScript.Lang.Array();
		
		int newGem  ;
		string gemName ;
		int jX  ;
		int jY ;
		
			// The same two padding columns past fieldCols are filled with "unUsed" as in
			// setupGrid.
			for(jX =0 ;jX<fieldCols+2;jX++){
				grid.Push(new UnityScript.Lang.Array());
				spriteArray.Push(new UnityScript.Lang.Array());
				iceCellArray.Push(new UnityScript.Lang.Array());
				
				for (jY =0 ;jY<fieldRows;jY++){
					((UnityScript.Lang.Array)iceCellArray[jX])[jY]= 0 ;
					if(jX<fieldCols){
						
						if(levelCellName(jX,jY) != "blocked"){
							
							newGem = UnityEngine.Random.Range(0+gemsLevel,numGems+gemsLevel) ;
							gemName = (string)allGems[newGem] ;
							((UnityScript.Lang.Array)grid[jX])[jY]= gemName;

							#region  getting the sprite
							var gemIndex = "match3/" + ((UnityScript.Lang.Array)grid[jX])[jY] ;
							gameSprite =(GameObject)UnityEngine.Resources.Load(gemIndex);
							((UnityScript.Lang.Array)spriteArray[jX])[jY]= Instantiate(gameSprite,new UnityEngine.Vector3((jX * spacing + offsetX),(jY * spacing+ offsetY),500f),UnityEngine.Quaternion.Euler(90, 180, 0)) ;
							#endregion
						}else{
							
							((UnityScript.Lang.Array)grid[jX])[jY]= "unUsed" ;
							((UnityScript.Lang.Array)spriteArray[jX])[jY]= null ;
						}
					
					}else{
						((UnityScript.Lang.Array)grid[jX])[jY]= "unUsed" ;
						((UnityScript.Lang.Array)spriteArray[jX])[jY]= null ;
					}
					
				}
				
			}
		

	}
	

	


	public virtual void   addSymbols ( int n ,int  m ){
		if(symbolCan) {
			var symbolGem = 0 ;
			// Picks which gem counts as the target symbol from how many symbols are already
			// collected; for example with 5 collected and gemsLevel 3, a normal level uses index 5
			// and a chaine level index 4.
			if(match3.allSymbols>=0 && match3.allSymbols<4){
				
				// Both branches give the same offset in this first band.
				if(M3Chaine==false){//add in other levels in general
					symbolGem = gemsLevel+0 ;
				}else{//for the chaine level only 
					symbolGem = gemsLevel+0 ;
				}
				
			}else if(match3.allSymbols>=4 && match3.allSymbols<8){
				
				if(M3Chaine==false){//add in other levels in general
					symbolGem = gemsLevel+2 ;
				}else{//for the chaine level only 
					symbolGem = gemsLevel+1 ;
				}
				
			}else if(match3.allSymbols>=8 && match3.allSymbols<12){
				
				if(M3Chaine==false){//add in other levels in general
					symbolGem = gemsLevel+4 ;
				}else{//for the chaine level only 
					symbolGem = gemsLevel+2 ;
				}
			}else if(match3.allSymbols>=12 && match3.allSymbols<17){
				
				if(M3Chaine==false){//add in other levels in general
					symbolGem = gemsLevel+5 ;
				}else{//for the chaine level only 
					symbolGem = gemsLevel+3 ;
				}
			}
			
			// A symbol counts only when no alive cells remain and the gem at n, m equals the
			// chosen target gem; at 17 or more collected symbolGem stays 0 and the first gem is
			// compared.
			if(cellList == 0 && object.Equals(allGems[symbolGem], ((UnityScript.Lang.Array)grid[n])[m]) ){
				
				match3.allSymbols ++ ;
				
				
			}
		}
		
		
		
	}
	
	
}
