namespace VideoPlayer
{
	/// <summary>
	/// Category header read from the resources
	/// </summary>
	public class ResourceCategoryHeaderAttribute : GrapeCity.Forguncy.Plugin.CategoryHeaderAttribute
	{
		public ResourceCategoryHeaderAttribute(string name) : base(Resource.ResourceManager.GetString(name))
		{

		}
	}

}
