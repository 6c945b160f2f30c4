using Aspose.Words;
using Aspose.Words.Loading;
using System;
using System.Linq;

namespace CyviRel.PDFConverter.Converters
{
    /// <summary>
    /// Load callback that keeps MIME-embedded cid: resources and skips every other external
    /// reference.
    /// </summary>
    public class ExternalResourceHandler : Aspose.Words.Loading.IResourceLoadingCallback
    {
        public Aspose.Words.Loading.ResourceLoadingAction ResourceLoading(Aspose.Words.Loading.ResourceLoadingArgs args)
        {
            // Check if the resource is an image that is referenced as an external resource.
            if (args.OriginalUri.StartsWith("cid:"))
            {
                // Leave it unchanged. Word will handle the loading from the MIME content.
                return Aspose.Words.Loading.ResourceLoadingAction.Default;
            }

            // Skip all other external resources; they are not fetched.
            return Aspose.Words.Loading.ResourceLoadingAction.Skip;
        }
    }
}
