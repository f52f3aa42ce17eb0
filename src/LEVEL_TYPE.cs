public enum LEVEL_TYPE
{
	tutorial
}
