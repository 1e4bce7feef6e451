using UnityEngine;
//Enemy之类型 写于脚本，故不需要摆放app
	public enum ENEMY_TYPE {ENEMY_SOLDIER,};
