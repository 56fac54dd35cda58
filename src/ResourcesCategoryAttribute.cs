namespace VideoPlayer
{
	/// <summary>
	/// 资源分段命名空间
	/// </summary>
	public class ResourcesCategoryAttribute : System.ComponentModel.CategoryAttribute
	{
		/// <summary>
		/// 使用资源名构建
		/// </summary>
		/// <param name="category">资源名</param>
		public ResourcesCategoryAttribute(string category) : base(Resource.ResourceManager.GetString(category))
		{

		}
	}

}
