/// <summary>
/// Lets an implementer return several dfRenderData items from a single render call.
/// </summary>
public interface IDFMultiRender
{

	dfList<dfRenderData> RenderMultiple();

}
