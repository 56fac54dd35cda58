namespace VideoPlayer
{
	/// <summary>
	/// Description read from the resources
	/// </summary>
	public class ResourceDescriptionAttribute : System.ComponentModel.DescriptionAttribute
	{
		public ResourceDescriptionAttribute(string name) : base(Resource.ResourceManager.GetString(name))
		{

		}
	}

}
