namespace SleekRender {
	/// <summary>
	/// Type of Luma Vector for Greyscale process.
	/// </summary>
	public enum LumaVectorType {
		/// <summary>
		/// Members are numbered from zero and serialized by index, so append new types only.
		/// </summary>
		Uniform,
		sRGB,
		Custom
	}
}
